/*
 * Editor-created asset pairing a full-size and a small sprite for one hairstyle.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "Hairstyle", menuName ="Hairstyles/Create New Hairstyle")]
public class Hairstyle : ScriptableObject
{
    public Sprite _hairstyle;
    public Sprite _smallHairstyle;
}
