/*
 * Editor-created asset holding one country's name, region and flag sprite.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "Country", menuName ="Countries/Create New Country")]
public class Country : ScriptableObject
{
    public string _countryName;
    public Region _countryRegion;
    public Sprite _countryFlag;
}
