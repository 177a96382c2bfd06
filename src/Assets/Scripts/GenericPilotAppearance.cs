/*
 * Pilot portrait data built by WarManager from the current pilot and stored per pilot slot.
 */
using UnityEngine;

[System.Serializable]
public struct GenericPilotAppearance
{
    public string _name, _countryName;
    public Sprite _flag, _face, _eyes, _eyebrows, _mouth, _hair, _beard, _clothes;
    public Color _clothesColor, _hairColor;
    public Country _nationality;
    public int _successfulMissions;
    public char _gender;
}
