/*
 * Runs the crafting grid where the player picks a ship part from one of three categories (body,
 * turbo or gun) and builds it if the stored scraps cover its cost. Static events from other
 * systems open the grid, add purchased parts to the per-category available lists, hide it and
 * enable input. Update then moves a selector over a three-wide slot grid, switches category, and
 * crafts or closes. Every state change runs RefreshInventoryItems, which paints slot sprites from
 * the current category list, and UpdatePartsInfo, which shows the selected entry's name, weight,
 * stat bars, flags and scrap cost. Crafting clones the selected prefab and hands the clone out
 * through onPartCrafted.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class InventorySelector : MonoBehaviour
{

    [SerializeField] Sprite _nullObject;
    [SerializeField] Sprite _blockedObject;

    [SerializeField] public List<InventoryItem> _inventoryItemsBody;
    [SerializeField] public List<InventoryItem> _inventoryItemsTurbos;
    [SerializeField] public List<InventoryItem> _inventoryItemsGuns;
    /// <summary>
    /// Parts the player can craft, one list per category. AddPartToAvailablePool appends to them,
    /// and the grid, info panel and crafting all read them at _selectedItemIndex, so entry i is
    /// drawn in slot i.
    /// </summary>
    public List<InventoryItem> _availableInventoryItemsBody;
    public List<InventoryItem> _availableInventoryItemsTurbos;
    public List<InventoryItem> _availableInventoryItemsGuns;
    /// <summary>
    /// Grid slot objects, read as rows of three by Update: A and D move one slot, W and S move
    /// three. An empty slot is marked by a null sprite, and there must be at least as many slots as
    /// any category has available parts.
    /// </summary>
    [SerializeField] List<GameObject> _inventoryItems;
    /// <summary>
    /// Selected slot in _inventoryItems; it is also the index into the current category's available
    /// list and into _selectorPositions.
    /// </summary>
    int _selectedItemIndex;

    /// <summary>
    /// Current category: 0 body, 1 turbos, 2 guns. It also indexes _menuSprite, so that list needs
    /// three sprites.
    /// </summary>
    int _menuIndex = 0;
    int _maxIndex = 2;
    [SerializeField] List<Sprite> _menuSprite;
    [SerializeField] SpriteRenderer _menuSpriteRenderer;

    /// <summary>
    /// Selector world positions, one per slot, in the same order as _inventoryItems.
    /// </summary>
    [SerializeField] List<Vector2> _selectorPositions;

    [SerializeField] GameObject _selector;

    [SerializeField] TextMeshPro _partName;
    [SerializeField] TextMeshPro _partWeight;
    [SerializeField] List<SpriteRenderer> _madeBy;

    [SerializeField] List<GameObject> _speedFillers;
    [SerializeField] List<GameObject> _damageFillers;
    [SerializeField] List<GameObject> _accuracyFillers;

    [SerializeField] List<GameObject> _scrapsObjects;

    /// <summary>
    /// Update ignores every key until FadeManager's fade-end event sets this flag, and no method of
    /// this class sets it back to false.
    /// </summary>
    bool _canClick;

    /// <summary>
    /// Single live instance, set in Awake; any later copy destroys itself.
    /// </summary>
    private static InventorySelector _instance;
    public static InventorySelector Instance { get { return _instance; } }

    public delegate void OnCraftMenuClosedHandler();
    /// <summary>
    /// Raised when the grid closes through Return after a craft or through Q, but not when TurnOff
    /// hides it.
    /// </summary>
    public static event OnCraftMenuClosedHandler onCraftMenuClosed;

    public delegate void OnPartCraftedHandler(GameObject craftedObject);
    /// <summary>
    /// Carries the freshly instantiated part, not the prefab.
    /// </summary>
    public static event OnPartCraftedHandler onPartCrafted;

    private void Awake()
    {
        // A second copy is destroyed before it reaches the subscriptions below, so each event gets
        // one handler from this class.
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
            return;
        }
        else
        {
            _instance = this;
        }

        // Subscribing in Awake keeps the handlers attached while the object is inactive. Activate
        // needs this, since it is the handler that turns the object back on.
        PlayerActions.onCraftMenuOpened += Activate;

        CardPartsSelector.onPartPurchased += AddPartToAvailablePool;
        AftermathMenu.onAftermathMenuOpened += TurnOff;
        FadeManager.onFadeEnded += TurnClickOn;
        PauseMenu.onMainMenuCalled += Deactivate;
        MissionsManager.onEndGameCalled += Deactivate;

        _menuIndex = 0;
    }

    /// <summary>
    /// Removes every subscription made in Awake, including its own, when the main menu is called or
    /// the game ends.
    /// </summary>
    void Deactivate() {
        PlayerActions.onCraftMenuOpened -= Activate;

        CardPartsSelector.onPartPurchased -= AddPartToAvailablePool;
        AftermathMenu.onAftermathMenuOpened -= TurnOff;
        FadeManager.onFadeEnded -= TurnClickOn;
        PauseMenu.onMainMenuCalled -= Deactivate;
        MissionsManager.onEndGameCalled -= Deactivate;
    }

    void OnMainMenuCalled() {
        FadeManager.onFadeEnded -= TurnClickOn;
    }

    void Start() {
        _menuIndex = 0;
        _selectedItemIndex = 0;
        RefreshInventoryItems();
    }
    /// <summary>
    /// Reopens the grid on the body category with the first slot chosen. UpdatePartsInfo then reads
    /// element 0 of the body list, so that list must already hold a part.
    /// </summary>
    void Activate() {
        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);
        gameObject.SetActive(true);
        _menuIndex = 0;
        _selectedItemIndex = 0;
        ResetSelectorPosition();
        RefreshInventoryItems();
        UpdatePartsInfo();
    }
    void TurnClickOn() { _canClick = true; }
    /// <summary>
    /// Resets to the body category and first slot and redraws, then hides the object without
    /// raising onCraftMenuClosed.
    /// </summary>
    void TurnOff() {
        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);
        _menuIndex = 0;
        _selectedItemIndex = 0;
        ResetSelectorPosition();
        RefreshInventoryItems();
        UpdatePartsInfo();
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Files a purchased part under its type's list, using its inventory representation. A type
    /// other than Body, Turbo or Gun is not added, but the grid is still redrawn.
    /// </summary>
    void AddPartToAvailablePool(GameObject newPart) {

        switch (newPart.GetComponent<ShipPartsScript>().GetPartType())
        {
            case ShipPart.Body:
                _availableInventoryItemsBody.Add(newPart.GetComponent<ShipPartsScript>()._inventoryRepresentation);
                break;
            case ShipPart.Turbo:
                _availableInventoryItemsTurbos.Add(newPart.GetComponent<ShipPartsScript>()._inventoryRepresentation);
                break;
            case ShipPart.Gun:
                _availableInventoryItemsGuns.Add(newPart.GetComponent<ShipPartsScript>()._inventoryRepresentation);
                break;
        }
        RefreshInventoryItems();
        UpdatePartsInfo();
    }
    void RefreshInventoryItems() {
        // Clears and reactivates every slot first, so slots past the end of the current list stay
        // without a sprite, which Update treats as impassable.
        for (int i = 0; i < _inventoryItems.Count; i++)
        {
            if (_inventoryItems[i].GetComponent<SpriteRenderer>().sprite != null)
            {
                _inventoryItems[i].GetComponent<SpriteRenderer>().sprite = null;
            }
            _inventoryItems[i].SetActive(true);
        }
        // Slot i gets entry i: full white when affordable, otherwise tinted (1, 0.2, 0.2, 0.5), so
        // parts the player cannot afford stay visible but marked red and half transparent.
        if (_menuIndex == 0)
        {
            for (int i = 0; i < _availableInventoryItemsBody.Count; i++)
            {
                _inventoryItems[i].GetComponent<SpriteRenderer>().sprite = _availableInventoryItemsBody[i]._spriteToShow;
                _inventoryItems[i].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                if (!CheckIfCanBuy(_availableInventoryItemsBody[i]._objectToSpawn.GetComponent<ShipPartsScript>()))
                {
                    _inventoryItems[i].GetComponent<SpriteRenderer>().color = new Color(1, 0.2f, 0.2f, 0.5f);
                }
            }
        }
        else if (_menuIndex == 1)
        {
            for (int i = 0; i < _availableInventoryItemsTurbos.Count; i++)
            {
                _inventoryItems[i].GetComponent<SpriteRenderer>().sprite = _availableInventoryItemsTurbos[i]._spriteToShow;
                _inventoryItems[i].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                if (!CheckIfCanBuy(_availableInventoryItemsTurbos[i]._objectToSpawn.GetComponent<ShipPartsScript>()))
                {
                    _inventoryItems[i].GetComponent<SpriteRenderer>().color = new Color(1, 0.2f, 0.2f, 0.5f);
                }
            }
        }
        else if (_menuIndex == 2)
        {
            for (int i = 0; i < _availableInventoryItemsGuns.Count; i++)
            {
                _inventoryItems[i].GetComponent<SpriteRenderer>().sprite = _availableInventoryItemsGuns[i]._spriteToShow;
                _inventoryItems[i].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                if (!CheckIfCanBuy(_availableInventoryItemsGuns[i]._objectToSpawn.GetComponent<ShipPartsScript>()))
                {
                    _inventoryItems[i].GetComponent<SpriteRenderer>().color = new Color(1, 0.2f, 0.2f, 0.5f);
                }
            }
        }

        _menuSpriteRenderer.sprite = _menuSprite[_menuIndex];
    }
    /// <summary>
    /// Also zeroes _selectedItemIndex, so UpdatePartsInfo must run after this for the panel to
    /// match the selector.
    /// </summary>
    void ResetSelectorPosition() {
        _selectedItemIndex = 0;
        _selector.transform.position = _selectorPositions[0];
    }

    private void Update()
    {
        if (!_canClick)
        {
            return;
        }

        // Choosing piece
        if (Input.GetKeyDown(KeyCode.D))
        {

            // Moving right stops at the last slot. If the next slot has no sprite the selector
            // stays put, but the move sound still plays; with four parts and index 3, D leaves the
            // selector on 3.
            if (_selectedItemIndex + 1 >= _inventoryItems.Count || _inventoryItems[_selectedItemIndex + 1] == null)
                return;

            if (_inventoryItems[_selectedItemIndex + 1].GetComponent<SpriteRenderer>().sprite != null)
            {
                _selector.transform.position = _selectorPositions[_selectedItemIndex + 1];
                _selectedItemIndex++;

                UpdatePartsInfo();
            }
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
        }
        else if (Input.GetKeyDown(KeyCode.A))
        {
            if (_selectedItemIndex == 0)
                return;

            if (_inventoryItems[_selectedItemIndex - 1].GetComponent<SpriteRenderer>().sprite != null)
            {
                _selector.transform.position = _selectorPositions[_selectedItemIndex - 1];
                _selectedItemIndex--;

                UpdatePartsInfo();
            }
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
        }
        else if (Input.GetKeyDown(KeyCode.W))
        {
            // W needs a row above: from index 4 it goes to 1, while from index 1 or 2 it does
            // nothing and plays no sound.
            if (_selectedItemIndex < 3)
                return;

            if (_inventoryItems[_selectedItemIndex - 3].GetComponent<SpriteRenderer>().sprite != null)
            {
                _selector.transform.position = _selectorPositions[_selectedItemIndex - 3];
                _selectedItemIndex -= 3;

                UpdatePartsInfo();
            }
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
        }
        else if (Input.GetKeyDown(KeyCode.S))
        {

            // S checks the slot three ahead. With five parts, index 1 drops to 4 because slot 4
            // has a sprite, while from index 2 slot 5 is empty and the selector stays.
            if (_selectedItemIndex + 3 >= _inventoryItems.Count || _inventoryItems[_selectedItemIndex + 3] == null)
                return;

            if (_inventoryItems[_selectedItemIndex + 3].GetComponent<SpriteRenderer>().sprite != null)
            {
                _selector.transform.position = _selectorPositions[_selectedItemIndex + 3];
                _selectedItemIndex += 3;
                UpdatePartsInfo();
            }
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
        }

        // Crafting piece
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // Affordability is checked on the prefab. A craft fires onPartCrafted with a new
            // instance, then onCraftMenuClosed, then hides the grid. This check is a separate if
            // from the movement keys, so a move and a craft in the same frame act on the moved
            // selection.
            if (CheckIfCanBuy(ReturnPartAccordingToMenu().GetComponent<ShipPartsScript>()))  
            {
                onPartCrafted?.Invoke(InstantiatePartAccordingToMenu());
                onCraftMenuClosed?.Invoke();
                ResetSelectorPosition();
                gameObject.SetActive(false);
                SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuBuildItem, 1);
            }
            else
            {
                SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._cantSound, 1);
            }
        }

        // Choosing type
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            // Right arrow cycles 0 → 1 → 2 → 0 and left arrow runs the other way. The grid is
            // redrawn before the selector reset and info update, so the panel reads slot 0 of the
            // new category, which must not be empty.
            if (_menuIndex == 0)
                _menuIndex = 1;
            else if (_menuIndex == 1)
                _menuIndex = 2;
            else if (_menuIndex == 2)
                _menuIndex = 0;
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
            RefreshInventoryItems();
            ResetSelectorPosition();
            UpdatePartsInfo();
        }
        else if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            if (_menuIndex == 0)
                _menuIndex = 2;
            else if (_menuIndex == 1)
                _menuIndex = 0;
            else if (_menuIndex == 2)
                _menuIndex = 1;
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
            RefreshInventoryItems();
            ResetSelectorPosition();
            UpdatePartsInfo();
        }

        // Closing menu
        if (Input.GetKeyDown(KeyCode.Q))
        {
            // Closes without crafting; the selection returns to slot 0, but the category stays
            // until the next Activate or TurnOff.
            onCraftMenuClosed?.Invoke();
            ResetSelectorPosition();
            gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Clones the selected prefab for onPartCrafted; an unexpected _menuIndex falls back to the
    /// body list.
    /// </summary>
    GameObject InstantiatePartAccordingToMenu() {
        GameObject _partToReturn = null;

        switch (_menuIndex)
        {
            case 0:
                _partToReturn = Instantiate(_availableInventoryItemsBody[_selectedItemIndex]._objectToSpawn);
                break;
            case 1:
                _partToReturn = Instantiate(_availableInventoryItemsTurbos[_selectedItemIndex]._objectToSpawn);
                break;
            case 2:
                _partToReturn = Instantiate(_availableInventoryItemsGuns[_selectedItemIndex]._objectToSpawn);
                break;
            default:
                _partToReturn = Instantiate(_availableInventoryItemsBody[_selectedItemIndex]._objectToSpawn);
                break;
        }

        return _partToReturn;
    }
    /// <summary>
    /// Same lookup, but returns the prefab itself, which is only read for its ShipPartsScript in
    /// the cost check, so nothing is spawned.
    /// </summary>
    GameObject ReturnPartAccordingToMenu() {
        GameObject _partToReturn = null;

        switch (_menuIndex)
        {
            case 0:
                _partToReturn = _availableInventoryItemsBody[_selectedItemIndex]._objectToSpawn;
                break;
            case 1:
                _partToReturn = _availableInventoryItemsTurbos[_selectedItemIndex]._objectToSpawn;
                break;
            case 2:
                _partToReturn = _availableInventoryItemsGuns[_selectedItemIndex]._objectToSpawn;
                break;
            default:
                _partToReturn = _availableInventoryItemsBody[_selectedItemIndex]._objectToSpawn;
                break;
        }

        return _partToReturn;
    }
    /// <summary>
    /// Reads the selected prefab's ShipPartsScript and pushes its name, weight, stat bars, flags
    /// and scrap cost to the panel. The three branches differ only in which category list they
    /// read.
    /// </summary>
    void UpdatePartsInfo() {
        ShipPartsScript _part;
        List<int> _attributes;
        List<Sprite> _flags;
        List<Scraps> _scraps;

        if (_menuIndex == 0)
        {
            _part = _availableInventoryItemsBody[_selectedItemIndex]._objectToSpawn.GetComponent<ShipPartsScript>();
            _attributes = _part.GetAttributes();
            _flags = _part.GetCountriesMade();
            _scraps = _part.GetScraps();
            _partName.text = _part.GetPartName();
            _partWeight.text = _part.GetPartWeight().ToString();
            UpdateFillers(_attributes);
            UpdateFlags(_flags);
            UpdateScrapsNeeded(_scraps);
        }
        else if (_menuIndex == 1)
        {
            _part = _availableInventoryItemsTurbos[_selectedItemIndex]._objectToSpawn.GetComponent<ShipPartsScript>();
            _attributes = _part.GetAttributes();
            _flags = _part.GetCountriesMade();
            _scraps = _part.GetScraps();
            _partName.text = _part.GetPartName();
            _partWeight.text = _part.GetPartWeight().ToString();
            UpdateFillers(_attributes);
            UpdateFlags(_flags);
            UpdateScrapsNeeded(_scraps);
        }
        else if (_menuIndex == 2)
        {
            _part = _availableInventoryItemsGuns[_selectedItemIndex]._objectToSpawn.GetComponent<ShipPartsScript>();
            _attributes = _part.GetAttributes();
            _flags = _part.GetCountriesMade();
            _scraps = _part.GetScraps();
            _partName.text = _part.GetPartName();
            _partWeight.text = _part.GetPartWeight().ToString();
            UpdateFillers(_attributes);
            UpdateFlags(_flags);
            UpdateScrapsNeeded(_scraps);
        }
    }
    /// <summary>
    /// Blanks all cost icons, then shows one icon per required scrap in list order, so duplicates
    /// appear twice: [MetalBeam, MetalBeam, MetalPlate] fills three icons. A null list leaves all
    /// icons blank, and a list must not be longer than _scrapsObjects.
    /// </summary>
    void UpdateScrapsNeeded(List<Scraps> newScraps) {

        for (int i = 0; i < _scrapsObjects.Count; i++)
        {
            _scrapsObjects[i].GetComponent<SpriteRenderer>().sprite = null;
        }

        if (newScraps == null)
            return;

        for (int i = 0; i < newScraps.Count; i++)
        {
            _scrapsObjects[i].GetComponent<SpriteRenderer>().sprite = ResourcesManager.Instance.GetScrapSprite(newScraps[i]);
        }
    }
    /// <summary>
    /// Blanks every flag, then shows the part's flags in order; newFlags must be non-null and no
    /// longer than _madeBy.
    /// </summary>
    void UpdateFlags(List<Sprite> newFlags)
    {
        for (int i = 0; i < _madeBy.Count; i++)
        {
            _madeBy[i].sprite = null;
        }
        for (int i = 0; i < newFlags.Count; i++)
        {
            _madeBy[i].sprite = newFlags[i];
        }
    }
    /// <summary>
    /// Hides all bars, then lights the first attributes[0] speed, attributes[1] damage and
    /// attributes[2] accuracy bars. For example, [3, 1, 0] gives three speed bars, one damage bar
    /// and no accuracy bar. The list needs three entries, each no larger than its bar count.
    /// </summary>
    void UpdateFillers(List<int> attributes)
    {
        for (int i = 0; i < _speedFillers.Count; i++)
        {
            _speedFillers[i].SetActive(false);
        }
        for (int i = 0; i < _damageFillers.Count; i++)
        {
            _damageFillers[i].SetActive(false);
        }
        for (int i = 0; i < _accuracyFillers.Count; i++)
        {
            _accuracyFillers[i].SetActive(false);
        }

        for (int i = 0; i < attributes[0]; i++)
        {
            _speedFillers[i].SetActive(true);
        }
        for (int i = 0; i < attributes[1]; i++)
        {
            _damageFillers[i].SetActive(true);
        }
        for (int i = 0; i < attributes[2]; i++)
        {
            _accuracyFillers[i].SetActive(true);
        }
    }

    /// <summary>
    /// A null cost means the part is free. Otherwise it counts each scrap type in the cost and
    /// requires the stored count of every type to be at least that. For example, a cost of
    /// [MetalBeam, MetalBeam, MetalPlate] with 1 beam and 4 plates stored returns false. Scrap
    /// values other than these four are not counted.
    /// </summary>
    bool CheckIfCanBuy(ShipPartsScript part) {
        if (part.GetScraps() == null)
            return true;

        List<Scraps> _scrapsNeeded = part.GetScraps();

        int _beams = 0;
        int _plates = 0;
        int _nanos = 0;
        int _caps = 0;

        for (int i = 0; i < _scrapsNeeded.Count; i++)
        {
            if (_scrapsNeeded[i] == Scraps.MetalBeam)
                _beams++;
            else if (_scrapsNeeded[i] == Scraps.MetalPlate)
                _plates++;
            else if (_scrapsNeeded[i] == Scraps.NanoShip)
                _nanos++;
            else if (_scrapsNeeded[i] == Scraps.PowerCapacitor)
                _caps++;
        }

        if (ResourcesManager.Instance.GetScrapCount(Scraps.MetalBeam) >= _beams
            && ResourcesManager.Instance.GetScrapCount(Scraps.MetalPlate) >= _plates
            && ResourcesManager.Instance.GetScrapCount(Scraps.NanoShip) >= _nanos
            && ResourcesManager.Instance.GetScrapCount(Scraps.PowerCapacitor) >= _caps)
        {
            return true;
        }

        return false;
    }
}
