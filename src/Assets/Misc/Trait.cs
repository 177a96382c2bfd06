/*
 * Editor-created trait asset with a description, an image and the attribute it changes.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName ="Trait", menuName ="Traits/Create New Trait")]
public class Trait : ScriptableObject
{
    [TextArea]
    public string _traitDescription;
    public AttributesToChange _attributeToChange;

    public Sprite _traitImage;
}
