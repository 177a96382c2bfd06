/*
 * Defines the attribute kinds and a serializable trait entry: one attribute, a signed amount,
 * flags and an event, read by WarManager.
 */
using UnityEngine;
using UnityEngine.Events;

[System.Serializable]
public enum Attribute
{
    Speed,
    Damage,
    Accuracy,
    Weight,
    Luck,
    Special,
    Scraps
}

[System.Serializable]
public struct AttributesToChange
{
    public Attribute _attributeToChange;
    public int _attributeValue;
    public bool _higherValue;
    public bool _goodTrait;
    public UnityEvent _specialEvent;
}
