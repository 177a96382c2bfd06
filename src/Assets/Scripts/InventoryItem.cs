/*
 * Pairs a display sprite with the GameObject it spawns.
 */
using UnityEngine;

[System.Serializable]
public struct InventoryItem
{
    public Sprite _spriteToShow;
    public GameObject _objectToSpawn;
}
