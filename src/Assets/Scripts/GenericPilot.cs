/*
 * Records a pilot's looks, traits and stats only as strings, GenericColor values, name lists, a
 * gender character and integers, with no Unity asset references.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public struct GenericPilot
{
    public string _nationality, _face, _eyes, _mouth, _eyebrows, _headRenderer;
    [SerializeField] public GenericColor _hairColor, _clothesColor, _helmetColor;
    public string _pilotName, _pilotDescription;
    public char _gender;
    public int _successfulMissions;

    [SerializeField] public List<string> _pilotTraitsNames, _goodTraitsNames, _badTraitsNames;
    public string _hairStyleName, _beardStyleName;

    public int _speed, _damage, _accuracy, _luck, _special;
    public string _personality;
}
