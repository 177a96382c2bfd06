/*
 * Reads and writes named bool parameters on one serialized Animator, so other objects can drive
 * its transitions by name.
 */
using UnityEngine;

public class AnimationsScript : MonoBehaviour
{
    [SerializeField]
    private Animator _animator;

    public void SetActionBool(string action, bool value){
        _animator.SetBool(action, value);
    }

    public bool GetActionBool(string action){
        return _animator.GetBool(action);
    }

}
