/*
 * A singleton that holds the credits and four scrap counts and rewrites their TextMeshPro labels
 * after every change. AddCredits and AddScraps add signed amounts, and GetScrapCount and
 * GetScrapSprite map a Scraps value to its count or sprite. When InventorySelector raises
 * onPartCrafted, SpendScraps removes one scrap for each entry the part's ShipPartsScript lists.
 * The labels are also refreshed on SaverLoader's onFilesLoaded, and the subscriptions are dropped
 * on the main menu or at the end of the game.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class ResourcesManager : MonoBehaviour
{
    private static ResourcesManager _instance;
    public static ResourcesManager Instance { get { return _instance; } }

    // scrap1..4: MetalBeam, MetalPlate, NanoShip, PowerCapacitor
    public int credits, scrap1, scrap2, scrap3, scrap4;

    //used for UI
    [SerializeField] private TextMeshPro _creditsText;
    /// <summary>
    /// Entries 0 to 3 show scrap1 to scrap4 in that order. UpdateScrapTexts indexes all four, so
    /// the list needs at least four labels.
    /// </summary>
    [SerializeField] private List<TextMeshPro> _scrapsTexts;
    /// <summary>
    /// The list is indexed by the Scraps value cast to int, so its order must follow the enum's
    /// declaration order.
    /// </summary>
    [SerializeField] private List<Sprite> _scrapsSprites;

    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        _instance = this;
    }

    private void Start()
    {
        UpdateScrapTexts();

        InventorySelector.onPartCrafted += SpendScraps;
        SaverLoader.onFilesLoaded += UpdateScrapTexts;
        PauseMenu.onMainMenuCalled += Deactivate;
        MissionsManager.onEndGameCalled += Deactivate;
    }

    private void Deactivate()
    {
        InventorySelector.onPartCrafted -= SpendScraps;
        SaverLoader.onFilesLoaded -= UpdateScrapTexts;
        PauseMenu.onMainMenuCalled -= Deactivate;
        MissionsManager.onEndGameCalled -= Deactivate;
    }

    public void AddCredits(int amount)
    {
        credits += amount;
        UpdateScrapTexts();
    }

    /// <summary>
    /// Amounts are added as given, so negative arguments subtract. SpendScraps relies on this by
    /// passing -1.
    /// </summary>
    public void AddScraps(int metalBeam, int metalPlate, int nanoShip, int powerCapacitor)
    {
        scrap1 += metalBeam;
        scrap2 += metalPlate;
        scrap3 += nanoShip;
        scrap4 += powerCapacitor;
        UpdateScrapTexts();
    }

    public void UpdateScrapTexts()
    {
        _creditsText.text = credits.ToString();
        _scrapsTexts[0].text = scrap1.ToString();
        _scrapsTexts[1].text = scrap2.ToString();
        _scrapsTexts[2].text = scrap3.ToString();
        _scrapsTexts[3].text = scrap4.ToString();
    }

    public int GetScrapCount(Scraps scrap)
    {
        switch (scrap)
        {
            case Scraps.MetalBeam:
                return scrap1;
            case Scraps.MetalPlate:
                return scrap2;
            case Scraps.NanoShip:
                return scrap3;
            // Any value not matched above, PowerCapacitor included, returns scrap4.
            default:
                return scrap4;
        }
    }

    public Sprite GetScrapSprite(Scraps scrap)
    {
        return _scrapsSprites[(int)scrap];
    }

    // Crafting takes one scrap for each that the part needs (ShipPartsScript gives them back at the day's end)
    private void SpendScraps(GameObject craftedPart)
    {
        // Each list entry removes one scrap and refreshes the labels. For example, [MetalBeam,
        // MetalBeam, NanoShip] lowers scrap1 by 2 and scrap3 by 1 in three AddScraps calls.
        List<Scraps> scrapsNeeded = craftedPart.GetComponent<ShipPartsScript>().GetScraps();

        // A null list means the part costs nothing, and no counts change.
        if (scrapsNeeded == null)
        {
            return;
        }

        for (int i = 0; i < scrapsNeeded.Count; i++)
        {
            switch (scrapsNeeded[i])
            {
                case Scraps.MetalBeam:
                    AddScraps(-1, 0, 0, 0);
                    break;
                case Scraps.MetalPlate:
                    AddScraps(0, -1, 0, 0);
                    break;
                case Scraps.NanoShip:
                    AddScraps(0, 0, -1, 0);
                    break;
                case Scraps.PowerCapacitor:
                    AddScraps(0, 0, 0, -1);
                    break;
            }
        }
    }
}
