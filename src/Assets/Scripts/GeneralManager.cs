/*
 * Starts a play session and keeps one day flag. Start subscribes to the day-end, aftermath-closed,
 * main-menu and end-game events, starts the game music and the fade, and defers the rest of the
 * setup by one frame. After that frame it hides the listed menus, then either creates fresh pilots
 * or loads the save. _allPilotsGone is set when PilotStats reports the day's end and cleared when
 * the aftermath menu closes, which also raises onCleanSpaceport for listeners such as
 * PlayerActions. Deactivate removes every one of these subscriptions when the main menu or the end
 * of the game is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GeneralManager : MonoBehaviour
{
    private static GeneralManager _instance;
    public static GeneralManager Instance { get { return _instance; } }

    public delegate void OnCleanSpaceportHandler();
    public static event OnCleanSpaceportHandler onCleanSpaceport;

    // HUD, hidden by the odds screen and shown again with the aftermath
    public GameObject _canvas;
    public bool _allPilotsGone;

    [SerializeField] private GameObject _saveGameSignal;

    // Menus that subscribe in their Awake/Start: they begin shown and are hidden once those have run
    [SerializeField] private List<GameObject> _menusToHide;

    private void Awake()
    {
        // A second copy destroys its own GameObject and returns early, so _instance keeps the
        // first one and the copy never subscribes in Start.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        _instance = this;
    }

    private void Start()
    {
        PilotStats.onDayEndedNoArgs += SetAllPilotsGone;
        AftermathMenu.onAftermathMenuClosed += CleanSpaceport;
        PauseMenu.onMainMenuCalled += Deactivate;
        MissionsManager.onEndGameCalled += Deactivate;

        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._gameMusic, 0);
        FadeManager.Instance.StartFadeOutAnimation();
        StartCoroutine(StartGame());
    }

    private void Deactivate()
    {
        PilotStats.onDayEndedNoArgs -= SetAllPilotsGone;
        AftermathMenu.onAftermathMenuClosed -= CleanSpaceport;
        PauseMenu.onMainMenuCalled -= Deactivate;
        MissionsManager.onEndGameCalled -= Deactivate;
    }

    // Next frame: every Start has run (CardPartsSelector checks the load, PilotGenerator fills its traits)
    private IEnumerator StartGame()
    {
        yield return null;

        for (int i = 0; i < _menusToHide.Count; i++)
        {
            _menusToHide[i].SetActive(false);
        }

        // firstTime chooses between creating a new set of pilots and restoring the previous
        // session from the save.
        if (SaverLoader.Instance.firstTime)
        {
            PilotStats.Instance.InitializePilots();
        }
        else
        {
            SaverLoader.Instance.LoadByDeSerialization();
        }
    }

    private void SetAllPilotsGone()
    {
        _allPilotsGone = true;
    }

    private void CleanSpaceport()
    {
        _allPilotsGone = false;
        // The flag is cleared before listeners run, so any of them that reads _allPilotsGone
        // already sees false.
        onCleanSpaceport?.Invoke();
    }

    public void CallForSaveGameSignal()
    {
        // Each call starts its own coroutine. With calls at 0 s and 1 s, the first one hides the
        // signal at 2 s while the second is still waiting, so the signal stays up only two seconds
        // after the first call.
        StartCoroutine(ShowSaveGameSignal());
    }

    private IEnumerator ShowSaveGameSignal()
    {
        _saveGameSignal.SetActive(true);
        // WaitForSeconds counts scaled time, so while Time.timeScale is 0 (the pause in
        // PlayerActions) the signal stays shown.
        yield return new WaitForSeconds(2);
        _saveGameSignal.SetActive(false);
    }
}
