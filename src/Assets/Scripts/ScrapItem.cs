/*
 * Lists the scrap kinds and bundles a scrap's sprite, type, name and cost with the text and sprite
 * renderers that show them.
 */
using TMPro;
using UnityEngine;

public enum Scraps
{
    MetalBeam,
    MetalPlate,
    NanoShip,
    PowerCapacitor
}

[System.Serializable]
public struct ScrapItem
{
    public Sprite _spriteToShow;
    public Scraps _scrapType;
    public string _scrapName;
    public int _scrapCost;
    public TextMeshPro _scrapNameTxt, _scrapCostTxt;
    public SpriteRenderer _scrapSpriteRenderer;
}
