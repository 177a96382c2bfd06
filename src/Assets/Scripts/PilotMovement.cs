/*
 * Moves one pilot figure across the scene. While walking is allowed, Update moves it rightward at
 * _speed units per second and keeps the animator's walk flag in step. 2D trigger contacts either
 * stop it or send it back to where it started, and each outcome is announced through a static
 * event that every instance shares. A speech line is filled two seconds after CallForPhrase and
 * cleared eight seconds later. Its visibility is switched by many menu and ship events, which are
 * subscribed in Start and released in Deactivate.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class PilotMovement : MonoBehaviour
{
    #region Delegates and Events
    public delegate void OnPilotInPositionHandler();
    /// <summary>
    /// Static, so a subscriber hears this from any pilot that touches a PilotStopper trigger and
    /// cannot tell which one it was.
    /// </summary>
    public static event OnPilotInPositionHandler onPilotInPosition;

    public delegate void OnPilotReadyHandler();
    /// <summary>
    /// Raised only after the pilot that reached a ShipBase trigger has been stopped and put back at
    /// its starting position.
    /// </summary>
    public static event OnPilotReadyHandler onPilotReady;
    #endregion

    #region Variables
    /// <summary>
    /// Captured once in Start and restored on reaching a ShipBase trigger, so every walk begins
    /// from the same place.
    /// </summary>
    private Vector3 _startingPosition;

    [SerializeField]
    private float _speed;
    /// <summary>
    /// Holds the inspector-set speed as it was when Start ran.
    /// </summary>
    public float _defaultSpeed;

    [SerializeField]
    private AnimationsScript _anim;

    [SerializeField]
    private bool _canWalk;

    [SerializeField] 
    private TextMeshPro _phrase;

    [SerializeField] 
    private PilotCharacter _charScript;
    #endregion


    private IEnumerator CallForTimedPhrase()
    {
        yield return new WaitForSeconds(2);
        // The text is filled only if it is still empty, so a phrase set during the two-second wait
        // is kept. The eight-second clean-up starts either way.
        if (_phrase.text == "")
        {
            _phrase.text = PhrasesGenerator.Instance.ReturnPhraseBasedOnPersonality(_charScript._personality);
            Debug.Log(_phrase.text);
        }
        StartCoroutine(CallForPhraseClean());
    }

    private IEnumerator CallForPhraseClean()
    {
        yield return new WaitForSeconds(8);
        CleanPhrase();
    }

    public void CallForPhrase()
    {
        // Clearing first lets the timed coroutine pick a new phrase instead of keeping the
        // previous one.
        CleanPhrase();
        _phrase.enabled = true;
        StartCoroutine(CallForTimedPhrase());
        Debug.Log("CHAMEI A CORROTINA");
    }

    public void CleanPhrase()
    {
        _phrase.text = "";
    }

    private void EnablePhrase()
    {
        _phrase.enabled = true;
    }

    private void DisablePhrase()
    {
        _phrase.enabled = false;
    }

    private void Start()
    {
        _startingPosition = transform.position;
        _defaultSpeed = _speed; //Velocidade inicial é escolhida

        // Events
        PlayerActions.onCraftMenuOpened += DisablePhrase;
        PlayerActions.onScrapMenuOpened += DisablePhrase;
        PlayerActions.onPartsVendorOpened += DisablePhrase;
        PlayerActions.onPilotMenuOpened += DisablePhrase;
        PilotMenu.onPilotMenuClosed += EnablePhrase;
        CardPartsSelector.onPartsVendorMenuClosed += EnablePhrase;
        InventorySelector.onCraftMenuClosed += EnablePhrase;
        ScrapBuySelector.onScrapMenuClosed += EnablePhrase;
        PilotMenu.onPilotMenuClosed += EnablePhrase;
        MissionMenu.onMissionsMenuClosed += EnablePhrase;
        ShipScript.onAllShipsReady += DisablePhrase;
        ShipScript.onShipReady += DisablePhrase;
        AftermathMenu.onAftermathMenuOpened += DisablePhrase;
        AftermathMenu.onAftermathMenuClosed += EnablePhrase;
        PlayerActions.onPauseMenuOpened += DisablePhrase;
        PauseMenu.onGameUnpaused += EnablePhrase;
        FadeManager.onFadeEnded += EnablePhrase;
        // Returning to the main menu or ending the game removes every subscription above, so the
        // static events stop calling into this pilot.
        PauseMenu.onMainMenuCalled += Deactivate;
        MissionsManager.onEndGameCalled += Deactivate;
    }

    private void Deactivate()
    {
        PlayerActions.onCraftMenuOpened -= DisablePhrase;
        PlayerActions.onScrapMenuOpened -= DisablePhrase;
        PlayerActions.onPartsVendorOpened -= DisablePhrase;
        PlayerActions.onPilotMenuOpened -= DisablePhrase;
        PilotMenu.onPilotMenuClosed -= EnablePhrase;
        CardPartsSelector.onPartsVendorMenuClosed -= EnablePhrase;
        InventorySelector.onCraftMenuClosed -= EnablePhrase;
        ScrapBuySelector.onScrapMenuClosed -= EnablePhrase;
        PilotMenu.onPilotMenuClosed -= EnablePhrase;
        MissionMenu.onMissionsMenuClosed -= EnablePhrase;
        ShipScript.onAllShipsReady -= DisablePhrase;
        ShipScript.onShipReady -= DisablePhrase;
        AftermathMenu.onAftermathMenuOpened -= DisablePhrase;
        AftermathMenu.onAftermathMenuClosed -= EnablePhrase;
        PlayerActions.onPauseMenuOpened -= DisablePhrase;
        PauseMenu.onGameUnpaused -= EnablePhrase;
        FadeManager.onFadeEnded -= EnablePhrase;
        PauseMenu.onMainMenuCalled -= Deactivate;
        MissionsManager.onEndGameCalled -= Deactivate;
    }

    private void Update()
    {
        // Se este piloto pode andar, animação do piloto é ativada e a posição troca
        if (_canWalk)
        {
            // The flag is written only when it differs, instead of on every frame.
            if(!_anim.GetActionBool("walk"))
                _anim.SetActionBool("walk", true);
            // Moves along +x by _speed per second. For example, speed 3 at a 0.0167 s frame moves
            // about 0.05 units that frame.
            transform.position += new Vector3(1, 0, 0) * _speed * Time.deltaTime;
            return;
        }
        
        //do contrário, o pilot animator é parado
        if (_anim.GetActionBool("walk"))
            _anim.SetActionBool("walk", false);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("PilotStopper"))
        {
            _canWalk = false;

            onPilotInPosition?.Invoke();
        }
        else if (collision.gameObject.CompareTag("ShipBase"))
        {
            // Stopping before the reset keeps the next Update from walking the pilot away from its
            // start again.
            Stop();
            transform.position = _startingPosition;
            onPilotReady?.Invoke();
        }
    }

    public void Walk()
    {
        _canWalk = true;
    }

    public void Stop()
    {
        _canWalk = false;
    }
}
