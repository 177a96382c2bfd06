/*
 * Drives the player character. Update moves it left or right with A or D, uses the station zone it
 * stands in with E, and pauses with Escape. Opening a menu sets _inMenu, which makes Update ignore
 * all input until a menu-closed event, the odds-menu handler or Unpause changes it back. The
 * character carries one crafted part as a child and offers it to the ship. The first time it
 * touches the space port each day it raises onEnteredSpacePort, and GeneralManager's
 * onCleanSpaceport re-arms that. Every subscription is removed on the main menu or at the end of
 * the game.
 */
using UnityEngine;

public class PlayerActions : MonoBehaviour
{
    #region Delegates and Events
    public delegate void OnCraftMenuOpenedHandler();
    public static event OnCraftMenuOpenedHandler onCraftMenuOpened;

    public delegate void OnScrapMenuOpenedHandler();
    public static event OnScrapMenuOpenedHandler onScrapMenuOpened;

    public delegate void OnPartsVendorOpenedHandler();
    public static event OnPartsVendorOpenedHandler onPartsVendorOpened;

    public delegate void OnPilotMenuOpenedHandler();
    public static event OnPilotMenuOpenedHandler onPilotMenuOpened;

    public delegate void OnPauseMenuOpenedHandler();
    public static event OnPauseMenuOpenedHandler onPauseMenuOpened;

    public delegate void OnPieceGivenToShipHandler(GameObject piece);
    public static event OnPieceGivenToShipHandler onPieceGivenToShip;

    public delegate void OnEnteredSpacePortHandler();
    public static event OnEnteredSpacePortHandler onEnteredSpacePort;
    #endregion

    [SerializeField] private float _speed;
    [SerializeField] private GameObject _pauseMenu;
    [SerializeField] private GameObject _missionMenu;

    private GameObject _station;        // Station zone the player stands in
    private GameObject _partInHand;
    /// <summary>
    /// While true, Update returns at once, so movement, E and Escape are all ignored. It is set by
    /// station menus, Pause and the odds menu, and cleared by the closing events and Unpause.
    /// </summary>
    private bool _inMenu;
    private bool _enteredSpacePort;     // The day's first pilot is sent once a day
    private int _unpausedFrame;         // The Escape that resumes does not pause again

    private void Start()
    {
        InventorySelector.onPartCrafted += TakePart;
        InventorySelector.onCraftMenuClosed += GiveControlBack;
        ScrapBuySelector.onScrapMenuClosed += GiveControlBack;
        CardPartsSelector.onPartsVendorMenuClosed += GiveControlBack;
        PilotMenu.onPilotMenuClosed += GiveControlBack;
        MissionMenu.onMissionsMenuClosed += GiveControlBack;
        AftermathMenu.onAftermathMenuClosed += GiveControlBack;
        PilotsOdds.onOddsMenuOpened += TakeControlAway;
        PauseMenu.onGameUnpaused += Unpause;
        GeneralManager.onCleanSpaceport += ResetSpacePortEntrance;
        PauseMenu.onMainMenuCalled += Deactivate;
        MissionsManager.onEndGameCalled += Deactivate;
    }

    private void Deactivate()
    {
        InventorySelector.onPartCrafted -= TakePart;
        InventorySelector.onCraftMenuClosed -= GiveControlBack;
        ScrapBuySelector.onScrapMenuClosed -= GiveControlBack;
        CardPartsSelector.onPartsVendorMenuClosed -= GiveControlBack;
        PilotMenu.onPilotMenuClosed -= GiveControlBack;
        MissionMenu.onMissionsMenuClosed -= GiveControlBack;
        AftermathMenu.onAftermathMenuClosed -= GiveControlBack;
        PilotsOdds.onOddsMenuOpened -= TakeControlAway;
        PauseMenu.onGameUnpaused -= Unpause;
        GeneralManager.onCleanSpaceport -= ResetSpacePortEntrance;
        PauseMenu.onMainMenuCalled -= Deactivate;
        MissionsManager.onEndGameCalled -= Deactivate;
    }

    private void Update()
    {
        if (_inMenu)
        {
            return;
        }

        // A wins when both keys are held. Movement is scaled by deltaTime: with _speed 5 and
        // deltaTime 0.02, a frame moves 0.1 units.
        if (Input.GetKey(KeyCode.A))
        {
            transform.position += new Vector3(-1, 0, 0) * _speed * Time.deltaTime;
        }
        else if (Input.GetKey(KeyCode.D))
        {
            transform.position += new Vector3(1, 0, 0) * _speed * Time.deltaTime;
        }

        // _station is null outside every zone, so E does nothing there.
        if (Input.GetKeyDown(KeyCode.E) && _station != null)
        {
            UseStation();
        }

        // If Unpause ran earlier in this same frame, the Escape that triggered it is ignored here
        // instead of pausing again.
        if (Input.GetKeyDown(KeyCode.Escape) && _unpausedFrame != Time.frameCount)
        {
            Pause();
        }
    }

    private void UseStation()
    {
        // A tag that matches no case does nothing and leaves _inMenu false, so the player keeps
        // control.
        switch (_station.tag)
        {
            case "CraftTable":
                _inMenu = true;
                onCraftMenuOpened?.Invoke();
                break;
            case "ScrapShop":
                _inMenu = true;
                onScrapMenuOpened?.Invoke();
                break;
            case "PartsVendor":
                _inMenu = true;
                onPartsVendorOpened?.Invoke();
                break;
            case "PilotBoard":
                _inMenu = true;
                onPilotMenuOpened?.Invoke();
                break;
            case "MissionBoard":
                _inMenu = true;
                // The mission board is shown directly rather than through an event. Its Q handler
                // raises onMissionsMenuClosed, which clears _inMenu.
                _missionMenu.SetActive(true);
                break;
            case "Ship":
                // The part is offered only while one is held and the ship in this zone has not
                // taken off. Otherwise E at the ship does nothing.
                if (_partInHand != null && !_station.GetComponent<ShipScript>()._tookOff)
                {
                    onPieceGivenToShip?.Invoke(_partInHand);

                    // The ship took the part when it became its parent
                    if (_partInHand.transform.parent != transform)
                    {
                        // If no listener re-parented the part, it is still the player's child and
                        // stays in hand.
                        _partInHand = null;
                    }
                }
                break;
        }
    }

    private void Pause()
    {
        _inMenu = true;
        onPauseMenuOpened?.Invoke();
        _pauseMenu.SetActive(true);
        // timeScale 0 stops deltaTime-based movement and scaled waits, but not audio, which is why
        // the music is paused separately.
        Time.timeScale = 0;
        SoundManager.Instance._musicSource.Pause();
    }

    private void Unpause()
    {
        _pauseMenu.SetActive(false);
        Time.timeScale = 1;
        SoundManager.Instance._musicSource.UnPause();
        _unpausedFrame = Time.frameCount;
        _inMenu = false;
    }

    /// <summary>
    /// The part becomes a child at its own _offset, and its Rigidbody2D is switched off so that
    /// physics does not pull it away from the player while it follows.
    /// </summary>
    private void TakePart(GameObject craftedPart)
    {
        _partInHand = craftedPart;
        _partInHand.transform.SetParent(transform);
        _partInHand.transform.localPosition = craftedPart.GetComponent<ShipPartsScript>()._offset;
        _partInHand.GetComponent<Rigidbody2D>().simulated = false;
    }

    private void GiveControlBack()
    {
        _inMenu = false;
    }

    private void TakeControlAway()
    {
        _inMenu = true;
    }

    private void ResetSpacePortEntrance()
    {
        _enteredSpacePort = false;
    }

    /// <summary>
    /// Any trigger not tagged SpacePort becomes the station, so the zone entered last wins when
    /// zones overlap.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("SpacePort"))
        {
            if (!_enteredSpacePort)
            {
                // The flag makes the event fire only once until ResetSpacePortEntrance clears it
                // at the end of the day.
                _enteredSpacePort = true;
                onEnteredSpacePort?.Invoke();
            }
        }
        else
        {
            _station = collision.gameObject;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        // Only leaving the current station clears it. For example, after entering A and then B,
        // leaving A keeps B. Leaving B then gives null even while still inside A.
        if (collision.gameObject == _station)
        {
            _station = null;
        }
    }
}
