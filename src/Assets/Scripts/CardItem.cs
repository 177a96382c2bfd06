/*
 * Holds serializable references to the sprites, TextMeshPro labels and per-stat filler objects
 * that together display one part's details.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

[Serializable]
public struct CardItem
{
    public SpriteRenderer _spriteToShow;
    public List<SpriteRenderer> _flagsToShow;
    public List<SpriteRenderer> _scrapsToShow;
    public TextMeshPro _partNameTxt;
    public TextMeshPro _partCostTxt, _partWeightTxt;
    public List<GameObject> _speedFiller, _damageFiller, _accuracyFiller;
    public SpriteRenderer _classIcon;
}
