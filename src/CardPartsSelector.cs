/*
 * Runs a parts shop that offers three cards drawn from _availablePartsToShow: A and D move between
 * cards, Return buys and Q leaves. A purchase costs _priceMultiplier squared credits, raises the
 * multiplier by one, removes the part from the pool, raises onPartPurchased and rerolls the
 * offers. _selectedPartsToShow holds the offers in card order, with _dummyItem marking an empty
 * slot. RefreshItemsToBuy fills it through FeedSelectedParts, and UpdateUI draws it. Keys are
 * ignored until a fade ends, and saved state comes back through LoadAvailableItem and
 * LoadPreviousItem.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class CardPartsSelector : MonoBehaviour
{
    [SerializeField]
    private GameObject _downInfo;
    [SerializeField]
    private GameObject _selector;
    [SerializeField]
    private List<Vector2> _selectorPositions;
    [SerializeField]
    private List<CardItem> _cards;
    public List<InventoryItem> _availablePartsToShow;
    public List<InventoryItem> _selectedPartsToShow;
    [SerializeField]
    private List<Sprite> _scrapsSprites;
    [SerializeField]
    private List<Sprite> _classSprites;
    [SerializeField]
    private InventoryItem _dummyItem;

    public delegate void OnPartPurchasedHandler(GameObject partPurchased);
    public static event OnPartPurchasedHandler onPartPurchased;
    public int _priceMultiplier;

    public int _selectedIndex;
    public delegate void OnPartsVendorMenuClosedHandler();
    public static event OnPartsVendorMenuClosedHandler onPartsVendorMenuClosed;
    /// <summary>
    /// Set only by TurnClickOn when a fade ends; until then Update ignores every key.
    /// </summary>
    private bool _canClick;

    private static CardPartsSelector _instance;
    public static CardPartsSelector Instance{ get { return _instance; } }

    private void Awake()
    {

        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            _instance = this;
        }

        // Cleared so that entries set in the Inspector do not count as offers or affect
        // FeedSelectedParts' duplicate check.
        _selectedPartsToShow.Clear();

        PlayerActions.onPartsVendorOpened += Initialize;
        FadeManager.onFadeEnded += TurnClickOn;
        PauseMenu.onMainMenuCalled += Deactivate;
        MissionsManager.onEndGameCalled += Deactivate;
        SaverLoader.onFilesLoaded += UpdateUI;
    }

    private void Deactivate()
    {
        PlayerActions.onPartsVendorOpened -= Initialize;
        SaverLoader.onFilesLoaded -= UpdateUI;
        FadeManager.onFadeEnded -= TurnClickOn;
        PauseMenu.onMainMenuCalled -= Deactivate;
        MissionsManager.onEndGameCalled -= Deactivate;
    }

    private void OnMainMenuCalled()
    {
        FadeManager.onFadeEnded -= TurnClickOn;
    }

    private void Start()
    {
        _selectedIndex = 0;
        _selector.transform.position = _selectorPositions[0];

        // When SaverLoader is not activated, a fresh set of offers is rolled. Otherwise Start
        // rolls nothing, and UpdateUI is reached through onFilesLoaded.
        if (!SaverLoader.Instance.activated)
        {
            RefreshItemsToBuy();
        }
    }
    private void Initialize()
    {
        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);
        this.gameObject.SetActive(true);
        _downInfo.SetActive(true);
        _selectedIndex = 0;
        _selector.transform.position = _selectorPositions[0];
    }

    private void TurnClickOn()
    {
        _canClick = true;
    }

    private void Update()
    {
        if (!_canClick) { return; }

        // Moves right only onto a slot holding a real part. From the last slot, or when the next
        // slot is the dummy, it wraps to slot 0 if that slot is real, and otherwise stays. For
        // example, with slot 2 empty, D from slot 1 goes to slot 0. The sound plays even when the
        // selector does not move.
        if (Input.GetKeyDown(KeyCode.D))
        {
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
            if (_selectedIndex < 2 && _selectedPartsToShow[_selectedIndex + 1]._objectToSpawn != _dummyItem._objectToSpawn)
            {
                _selectedIndex += 1;
                _selector.transform.position = _selectorPositions[_selectedIndex];
            }

            else if (_selectedPartsToShow[0]._objectToSpawn != _dummyItem._objectToSpawn)
            {
                _selectedIndex = 0;
                _selector.transform.position = _selectorPositions[_selectedIndex];
            }
        }

        else if (Input.GetKeyDown(KeyCode.A))
        {
            // Mirror of D: moves left onto a real part, or wraps to slot 2 when that slot holds
            // one.
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
            if (_selectedIndex > 0 && _selectedPartsToShow[_selectedIndex - 1]._objectToSpawn != _dummyItem._objectToSpawn)
            {
                _selectedIndex -= 1;
                _selector.transform.position = _selectorPositions[_selectedIndex];
            }

            else if (_selectedPartsToShow[2]._objectToSpawn != _dummyItem._objectToSpawn)
            {
                _selectedIndex = 2;
                _selector.transform.position = _selectorPositions[_selectedIndex];
            }
        }

        if (Input.GetKeyDown(KeyCode.Return))
        {
            // The price is the multiplier squared, so with _priceMultiplier 3 a part costs 9
            // credits and the next one costs 16. Dummy slots cannot be bought, and an unaffordable
            // or empty slot plays the refusal sound.
            if(ResourcesManager.Instance.credits >= (_priceMultiplier * _priceMultiplier) && _selectedPartsToShow[_selectedIndex]._objectToSpawn != _dummyItem._objectToSpawn ) 
            {
                ResourcesManager.Instance.AddCredits(-(_priceMultiplier * _priceMultiplier));
                onPartPurchased?.Invoke(_selectedPartsToShow[_selectedIndex]._objectToSpawn);
                // Removing the part from the pool before the reroll keeps it from being offered
                // again.
                _availablePartsToShow.Remove(_selectedPartsToShow[_selectedIndex]);
                _priceMultiplier += 1;
                RefreshItemsToBuy();
                SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuBuyItem, 1);
            }

            else
            {
                SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._cantSound, 1);
            }
        }

        if (Input.GetKeyDown(KeyCode.Q))
        {
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);
            onPartsVendorMenuClosed?.Invoke();
            // Puts the selector back on the first card so the next visit starts there, as
            // Initialize also does.
            _selectedIndex = 0;
            _selector.transform.position = _selectorPositions[0];
            _downInfo.SetActive(false);
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Blanks every card first, expecting three flags and four bars per stat on each card. This is
    /// needed because UpdateUI only turns bars on and skips dummy slots. The selection is cleared
    /// before refilling, so FeedSelectedParts checks duplicates only against parts picked in this
    /// roll.
    /// </summary>
    private void RefreshItemsToBuy()
    {

        for (int i = 0; i < _cards.Count; i++)
        {
            _cards[i]._spriteToShow.sprite = null;
            _cards[i]._classIcon.sprite = null;
            _cards[i]._flagsToShow[0].sprite = null;
            _cards[i]._flagsToShow[1].sprite = null;
            _cards[i]._flagsToShow[2].sprite = null;
            for (int j = 0; j < _cards[i]._scrapsToShow.Count;j++)
            {
                _cards[i]._scrapsToShow[j].sprite = null;
            }
            _cards[i]._partNameTxt.text = "";
            _cards[i]._partCostTxt.text = "";
            _cards[i]._partWeightTxt.text = "";

            for(int j = 0; j < 4; j++)
            {
                _cards[i]._speedFiller[j].SetActive(false);
                _cards[i]._damageFiller[j].SetActive(false);
                _cards[i]._accuracyFiller[j].SetActive(false);

            }
        }

        _selectedPartsToShow.Clear();
        _selectedPartsToShow.Add(FeedSelectedParts());
        _selectedPartsToShow.Add(FeedSelectedParts());
        _selectedPartsToShow.Add(FeedSelectedParts());
        UpdateUI();
    }

    private void UpdateUI()
    {

        // Card i is drawn from _selectedPartsToShow[i], so the selection needs at least
        // _cards.Count entries. A slot whose sprite equals the dummy's counts as empty, and its
        // card is not touched.
        for (int i = 0; i < _cards.Count; i++)
        {
            if (_selectedPartsToShow[i]._spriteToShow != _dummyItem._spriteToShow) 
            {
                ShipPartsScript _shipPartsScriptToCheck = _selectedPartsToShow[i]._objectToSpawn.GetComponent<ShipPartsScript>();
                _cards[i]._spriteToShow.sprite = _selectedPartsToShow[i]._spriteToShow;

                List<Sprite> _countriesPassed = _shipPartsScriptToCheck.GetCountriesMade();
                List<Scraps> _scrapsPassed = _shipPartsScriptToCheck.GetScraps();

                for (int j = 0; j < _cards[i]._flagsToShow.Count; j++)
                {
                    _cards[i]._flagsToShow[j].sprite = null;
                }

                // Flags are cleared first and null countries are skipped, so a part from fewer
                // countries leaves the remaining flags blank.
                for (int j = 0; j < _countriesPassed.Count; j++)
                {
                    if (_countriesPassed[j] != null)
                    {
                        _cards[i]._flagsToShow[j].sprite = _countriesPassed[j];
                    }
                }

                for (int j = 0; j < _scrapsPassed.Count; j++)
                {
                    // Each scrap type maps to a fixed index in _scrapsSprites: MetalBeam 0,
                    // MetalPlate 1, NanoShip 2, PowerCapacitor 3.
                    switch (_scrapsPassed[j])
                    {
                        case Scraps.MetalBeam:
                            _cards[i]._scrapsToShow[j].sprite = _scrapsSprites[0];
                            break;
                        case Scraps.MetalPlate:
                            _cards[i]._scrapsToShow[j].sprite = _scrapsSprites[1];
                            break;
                        case Scraps.NanoShip:
                            _cards[i]._scrapsToShow[j].sprite = _scrapsSprites[2];
                            break;
                        case Scraps.PowerCapacitor:
                            _cards[i]._scrapsToShow[j].sprite = _scrapsSprites[3];
                            break;
                    }
                }


                ShipPart _partToCheck = _shipPartsScriptToCheck.GetPartType();
                switch (_partToCheck)
                {
                    case ShipPart.Body:
                        _cards[i]._classIcon.sprite = _classSprites[0];
                        break;
                    case ShipPart.Turbo:
                        _cards[i]._classIcon.sprite = _classSprites[1];
                        break;
                    case ShipPart.Gun:
                        _cards[i]._classIcon.sprite = _classSprites[2];
                        break;
                }


                _cards[i]._partNameTxt.text = _shipPartsScriptToCheck.GetPartName();

                // Every card shows the same current price, because cost depends only on how many
                // parts were bought.
                _cards[i]._partCostTxt.text = (_priceMultiplier * _priceMultiplier).ToString();

                _cards[i]._partWeightTxt.text = _shipPartsScriptToCheck.GetPartWeight().ToString();

                List<int> _tempAttributes = _shipPartsScriptToCheck.GetAttributes();

                // Attribute 0 is speed, 1 is damage and 2 is accuracy. A value n lights the first
                // n of four bars, so speed 2 lights bars 0 and 1, and values above 4 light all
                // four.
                for (int j =0; j < 4; j++)
                {
                    if(j < _tempAttributes[0])
                    {
                        _cards[i]._speedFiller[j].SetActive(true);
                    }


                    if (j < _tempAttributes[1])
                    {
                        _cards[i]._damageFiller[j].SetActive(true);
                    }

                    if (j < _tempAttributes[2])
                    {
                        _cards[i]._accuracyFiller[j].SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// With more than three parts in the pool, a random one is drawn. If its spawned object is
    /// already selected, the draw is repeated by recursion; with five parts and two picked, each
    /// draw succeeds 3 times in 5. With three or fewer, the first of entries 0, 1 and 2 not yet
    /// selected is returned, else the dummy. So a pool of two gives item 0, item 1 and the dummy.
    /// </summary>
    private InventoryItem FeedSelectedParts()
    {
        if (_availablePartsToShow.Count > 3)
        {
            int _randomIndex = Random.Range(0, _availablePartsToShow.Count);

            for (int i = 0; i < _selectedPartsToShow.Count; i++)
            {
                if (_availablePartsToShow[_randomIndex]._objectToSpawn == _selectedPartsToShow[i]._objectToSpawn)
                {
                    return FeedSelectedParts();
                }
            }
            return _availablePartsToShow[_randomIndex];
        }

        else 
        {
            if (_availablePartsToShow.Count > 0 && !_selectedPartsToShow.Contains(_availablePartsToShow[0]))
            {
                return _availablePartsToShow[0];
            }

            else if (_availablePartsToShow.Count > 1 && !_selectedPartsToShow.Contains(_availablePartsToShow[1]))
            {
                return _availablePartsToShow[1];
            }

            else if (_availablePartsToShow.Count > 2 && !_selectedPartsToShow.Contains(_availablePartsToShow[2]))
            {
                return _availablePartsToShow[2];
            }
        }

        return _dummyItem;
    }

    /// <summary>
    /// Restores a past purchase: raises onPartPurchased and removes the item from the pool, but
    /// charges no credits and leaves the price unchanged.
    /// </summary>
    public void LoadAvailableItem(GameObject objectToSpawn, InventoryItem itemPurchased)
    {
        onPartPurchased?.Invoke(objectToSpawn);
        _availablePartsToShow.Remove(itemPurchased);
    }

    /// <summary>
    /// Appends the pool entry whose spawned object has this name, taking the last match if there
    /// are several and the dummy if there are none. Each call fills the next slot, so slots are
    /// rebuilt in call order.
    /// </summary>
    public void LoadPreviousItem(string nameToLoad)
    {
        InventoryItem _itemToLoad = _dummyItem;
        for(int i = 0; i < _availablePartsToShow.Count; i++)
        {
            if(nameToLoad == _availablePartsToShow[i]._objectToSpawn.name)
            {
                _itemToLoad = _availablePartsToShow[i];
            }
        }
        _selectedPartsToShow.Add(_itemToLoad);
    }
    
}
