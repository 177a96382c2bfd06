/*
 * Holds one ship part's data and yields its scraps at day end. The part carries a name, type,
 * weight, speed, damage and accuracy modifiers from 0 to 4, maker flag sprites and a list of
 * scraps. When PilotStats raises its day-ended event, the scrap list is counted per type and added
 * to ResourcesManager; when the aftermath menu closes, the part destroys itself. Its handlers are
 * removed on destroy, on end of game and on return to the main menu.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShipPartsScript : MonoBehaviour
{
    // PART ATTRIBUTES
    [SerializeField]
    private string _partName;
    [SerializeField]
    private ShipPart _partType;
    [SerializeField]
    private int _partWeight;

    // MODIFIERS
    [SerializeField, Range(0,4)]
    private int _speed;
    [SerializeField, Range(0, 4)]
    private int _damage;
    [SerializeField, Range(0, 4)]
    private int _accuracy;

    // COUNTRIES MADE BY
    [SerializeField]
    private List<Sprite> _madeBy;

    // SCRAPS TO RETRIEVE
    [SerializeField]
    private List<Scraps> _scrapsNeeded;

    // ITEM SERVING AS INVENTORY
    public InventoryItem _inventoryRepresentation;

    // OFFSET TO GRAB THE OBJECT
    public Vector3 _offset;

    // Getters
    public ShipPart GetPartType()
    {
        return _partType;
    }

    public int GetPartWeight()
    {
        return _partWeight;
    }

    public string GetPartName()
    {
        return _partName;
    }

    public List<Sprite> GetCountriesMade()
    {
        return _madeBy;
    }

    private void Start()
    {
        PilotStats.onDayEndedNoArgs += ScrapItem;
        AftermathMenu.onAftermathMenuClosed += DestroyItem;

        MissionsManager.onEndGameCalled += Deactivate;

        PauseMenu.onMainMenuCalled += Deactivate;
    }

    private void Deactivate()
    {
        PilotStats.onDayEndedNoArgs -= ScrapItem;
        AftermathMenu.onAftermathMenuClosed -= DestroyItem;
        MissionsManager.onEndGameCalled -= Deactivate;
        PauseMenu.onMainMenuCalled -= Deactivate;
    }

    /// <summary>
    /// Counts each scrap type in the list, so [MetalBeam, MetalBeam, NanoShip] adds 2, 0, 1, 0; an
    /// empty list still calls AddScraps with all zeros before the texts refresh.
    /// </summary>
    private void ScrapItem()
    {
        int metalBeamScrap = 0, metalPlateScrap = 0, nanoShipScrap = 0, powerCapacitorScrap = 0;

        if (_scrapsNeeded.Count > 0)
        {
            for (int i = 0; i < _scrapsNeeded.Count; i++)
            {
                switch (_scrapsNeeded[i])
                {
                    case Scraps.MetalBeam:
                        metalBeamScrap++;
                        break;

                    case Scraps.MetalPlate:
                        metalPlateScrap++;
                        break;

                    case Scraps.NanoShip:
                        nanoShipScrap++;
                        break;

                    case Scraps.PowerCapacitor:
                        powerCapacitorScrap++;
                        break;
                }
            }
        }

        ResourcesManager.Instance.AddScraps(metalBeamScrap, metalPlateScrap, nanoShipScrap, powerCapacitorScrap);
        ResourcesManager.Instance.UpdateScrapTexts();
    }


    /// <summary>
    /// Callers read the values by position: speed, damage, accuracy.
    /// </summary>
    public List<int> GetAttributes()
    {
        List<int> tempList = new List<int>();

        tempList.Add(_speed);
        tempList.Add(_damage);
        tempList.Add(_accuracy);

        return tempList;
    }

    /// <summary>
    /// Returns the serialized list itself, or null when it is empty, so callers must check for
    /// null.
    /// </summary>
    public List<Scraps> GetScraps()
    {
        if (_scrapsNeeded.Count > 0)
        {
            return _scrapsNeeded;
        }

        return null;
    }

    /// <summary>
    /// Handlers are removed before Destroy so later day-end or menu events do not reach this part.
    /// </summary>
    public void DestroyItem()
    {
        if (this.gameObject != null)
        {
            PilotStats.onDayEndedNoArgs -= ScrapItem;
            AftermathMenu.onAftermathMenuClosed -= DestroyItem;
            MissionsManager.onEndGameCalled -= Deactivate;
            PauseMenu.onMainMenuCalled -= Deactivate;
            Destroy(this.gameObject);
        }
    }
}
