/*
 * Runs a shop menu where the player spends credits on single scrap units. The menu appears when
 * PlayerActions raises onScrapMenuOpened and accepts keys only after FadeManager reports that a
 * fade has ended. WASD moves a selector over a two-column grid, Return buys the highlighted item,
 * and Q closes the menu and raises onScrapMenuClosed. Its event subscriptions are removed when the
 * main menu or end of game is called.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class ScrapBuySelector : MonoBehaviour
{
    // SCRAP POSSIBILITIES
    public List<ScrapItem> _availableScrapsToBuy;

    // BUTTONS RELATED THINGS
    [SerializeField]
    private List<Vector2> _selectorPositions;
    [SerializeField]
    private GameObject _selector;
    private int _selectedItemIndex;
    /// <summary>
    /// The cursor walks a grid 2 wide with indices 0 to 3 (top row 0 and 1, bottom row 2 and 3), so
    /// _selectorPositions and _availableScrapsToBuy each need at least four entries.
    /// </summary>
    private int _maxIndex = 3, _width = 2;

    // ACTION RELATED THINGS
    public delegate void OnScrapMenuClosedHandler();
    public static event OnScrapMenuClosedHandler onScrapMenuClosed;
    /// <summary>
    /// Input is ignored until TurnClickOn runs on a fade-ended event; nothing in this class sets it
    /// back to false.
    /// </summary>
    private bool _canClick;


    /// <summary>
    /// The handlers stay subscribed while the GameObject is hidden, which is how Activate can show
    /// it again.
    /// </summary>
    private void Awake()
    {
        PlayerActions.onScrapMenuOpened += Activate;
        FadeManager.onFadeEnded += TurnClickOn;
        PauseMenu.onMainMenuCalled += Deactivate;
        MissionsManager.onEndGameCalled += Deactivate;
    }

    /// <summary>
    /// Only removes the four event handlers; it does not hide the menu.
    /// </summary>
    private void Deactivate()
    {
        PlayerActions.onScrapMenuOpened -= Activate;
        FadeManager.onFadeEnded -= TurnClickOn;
        PauseMenu.onMainMenuCalled -= Deactivate;
        MissionsManager.onEndGameCalled -= Deactivate;
    }

    private void Start()
    {
        _selectedItemIndex = 0;

        RefreshInventoryItems();
    }

    /// <summary>
    /// Each opening shows the menu, puts the cursor back on item 0 and rewrites the item labels.
    /// </summary>
    private void Activate()
    {
        this.gameObject.SetActive(true);

        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);

        _selectedItemIndex = 0;
        ResetSelectorPosition();

        RefreshInventoryItems();
    }

    /// <summary>
    /// Copies each entry's cost, name and sprite into its own text and sprite components.
    /// </summary>
    private void RefreshInventoryItems()
    {
        // REFRESH POSSIBILITIES
        for (int i = 0; i < _availableScrapsToBuy.Count; i++)
        {
            _availableScrapsToBuy[i]._scrapCostTxt.text = _availableScrapsToBuy[i]._scrapCost.ToString();
            _availableScrapsToBuy[i]._scrapNameTxt.text = _availableScrapsToBuy[i]._scrapName;
            _availableScrapsToBuy[i]._scrapSpriteRenderer.sprite = _availableScrapsToBuy[i]._spriteToShow;
        }
    }

    private void ResetSelectorPosition()
    {
        _selectedItemIndex = 0;
        _selector.transform.position = _selectorPositions[0];
    }

    private void TurnClickOn()
    {
        _canClick = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (!_canClick)
        {
            return;
        }

        // SELECTOR MOVEMENT ON GRID
        if (Input.GetKeyDown(KeyCode.D))
        {
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);

            // D steps forward through indices in reading order and wraps, so 1 goes to 2 on the
            // next row and 3 goes back to 0.
            if (_selectedItemIndex < _maxIndex)
            {
                _selectedItemIndex++;
                _selector.transform.position = _selectorPositions[_selectedItemIndex];
            }
            else if (_selectedItemIndex >= _maxIndex)
            {
                _selectedItemIndex = 0;
                _selector.transform.position = _selectorPositions[0];
            }

        }
        else if (Input.GetKeyDown(KeyCode.A))
        {
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);

            // A steps backward the same way, wrapping 0 to 3.
            if (_selectedItemIndex > 0)
            {
                _selectedItemIndex--;
                _selector.transform.position = _selectorPositions[_selectedItemIndex];
            }
            else if (_selectedItemIndex <= 0)
            {
                _selectedItemIndex = _maxIndex;
                _selector.transform.position = _selectorPositions[_maxIndex];
            }
        }
        else if (Input.GetKeyDown(KeyCode.W))
        {
            // The move sound plays even when the cursor is already in the top row and W leaves it
            // in place.
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);

            // W moves up one row: 2 becomes 0 and 3 becomes 1.
            if (_selectedItemIndex >= _width)
            {
                _selectedItemIndex = _selectedItemIndex - _width;
                _selector.transform.position = _selectorPositions[_selectedItemIndex];            
            }
        }
        else if (Input.GetKeyDown(KeyCode.S))
        {
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);

            // S moves down one row: 0 becomes 2 and 1 becomes 3; from the bottom row nothing
            // moves.
            if (_selectedItemIndex < _width)
            {
                _selectedItemIndex = _selectedItemIndex + _width;
                _selector.transform.position = _selectorPositions[_selectedItemIndex];
            }
        }




            // SLECTING AN ITEM TO BUY
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // IF HAS CREDITS
            if (ResourcesManager.Instance.credits >= _availableScrapsToBuy[_selectedItemIndex]._scrapCost)
            {
                // A cost equal to the credits is enough: 10 credits buy a 10-credit item, leaving
                // 0. Each type adds one unit to its own AddScraps slot and charges the cost as a
                // negative AddCredits; a type not listed changes nothing yet still plays the buy
                // sound.
                switch (_availableScrapsToBuy[_selectedItemIndex]._scrapType)
                {
                    case Scraps.MetalBeam:
                        ResourcesManager.Instance.AddScraps(1, 0, 0, 0);
                        ResourcesManager.Instance.AddCredits(-_availableScrapsToBuy[_selectedItemIndex]._scrapCost);
                        
                        break;

                    case Scraps.MetalPlate:
                        ResourcesManager.Instance.AddScraps(0, 1, 0, 0);
                        ResourcesManager.Instance.AddCredits(-_availableScrapsToBuy[_selectedItemIndex]._scrapCost);
                        
                        break;

                    case Scraps.NanoShip:
                        ResourcesManager.Instance.AddScraps(0, 0, 1, 0);
                        ResourcesManager.Instance.AddCredits(-_availableScrapsToBuy[_selectedItemIndex]._scrapCost);
                        
                        break;

                    case Scraps.PowerCapacitor:
                        ResourcesManager.Instance.AddScraps(0, 0, 0, 1);
                        ResourcesManager.Instance.AddCredits(-_availableScrapsToBuy[_selectedItemIndex]._scrapCost);
                        
                        break;
                }

                SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuBuyScrap, 1);
            }
            else // NOT ENOUGH CREDITS, PLAY CANT SOUND
            {
                SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._cantSound, 1);
            }
        }

        // GO BACK TO PREVIOUS MENU
        if (Input.GetKeyDown(KeyCode.Q))
        {
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);

            // Closing raises onScrapMenuClosed before hiding and keeps the event subscriptions, so
            // the menu can be opened again.
            onScrapMenuClosed?.Invoke();

            ResetSelectorPosition();
            this.gameObject.SetActive(false);
        }
    }
}
