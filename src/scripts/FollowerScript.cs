/*
 * Each frame copies the target Transform's x, its y or both onto this object, as _x and _y choose,
 * and leaves z unchanged.
 */
using UnityEngine;

public class FollowerScript : MonoBehaviour
{
    public bool _x;
    public bool _y;
    public Transform _objectToFollow;

    private void Update()
    {
        // With neither flag set, no branch runs and the object stays where it is.
        if (_x && !(_y))
        {
            transform.position = new Vector3(_objectToFollow.position.x, transform.position.y, transform.position.z);
        }
        else if (_y && !(_x))
        {
            transform.position = new Vector3(transform.position.x, _objectToFollow.position.y, transform.position.z);
        }
        else if(_y && _x)
        {
            transform.position = new Vector3(_objectToFollow.position.x, _objectToFollow.position.y, transform.position.z);
        }
    }
}
