/*
 * Tracks progress through an ordered list of missions: each day's pilot outcomes count as a win or
 * a loss, enough wins move to the next mission, and enough losses freeze time and show a game-over
 * object. CheckDailyResults runs on PilotStats.onDayEnded and scores the day, then AddWin or
 * AddLost pays credits and either redraws the bulb row or changes mission state. The pilot list it
 * keeps is sent out again through onResultsChecked when the aftermath menu asks for substitutes.
 * Handlers are attached in Start, after the win target and loss limit are read from
 * _currentMission, and Deactivate removes all of them on the main-menu or end-game event.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class MissionsManager : MonoBehaviour
{
    /// <summary>
    /// Single live instance; Awake keeps the first one and destroys the game object of any later
    /// copy.
    /// </summary>
    private static MissionsManager _instance;
    public static MissionsManager Instance => _instance;

    /// <summary>
    /// Position in _availableMissions; going past the last entry ends the game instead of wrapping.
    /// </summary>
    public int _currentMissionIndex;
    public Mission _currentMission;
    [SerializeField] public List<Mission> _availableMissions;

    //missions
    public int _objective;
    /// <summary>
    /// These counts restart at zero on each new mission and are compared with _objective and
    /// _gameOver, which hold the current mission's win target and loss limit.
    /// </summary>
    public int _currentWins;
    public int _gameOver;
    public int _currentLosses;
    #region Delegates
    /// <summary>
    /// Raised by SubstituteDeadPilots with the pilots stored by the most recent CheckDailyResults.
    /// </summary>
    public delegate void OnResultsCheckedHandler(List<GameObject> updatedPilots);
    public static event OnResultsCheckedHandler onResultsChecked;

    public delegate void OnEndGameCalledHandler();
    public static event OnEndGameCalledHandler onEndGameCalled;
    #endregion
    [SerializeField] TextMeshPro _missionNameText;
    [SerializeField] TextMeshPro _missionDescriptionText;
    [SerializeField] TextMeshPro _winConditionsText;
    [SerializeField] TextMeshPro _loseConditionsText;
    [SerializeField] SpriteRenderer _missionSplashArt;

    /// <summary>
    /// Row of bulbs that UpdateBulbs fills with losses from the left, then wins.
    /// </summary>
    [SerializeField] List<SpriteRenderer> _resultsCount;

    [SerializeField] Sprite _winBulb;
    [SerializeField] Sprite _lostBulb;
    [SerializeField] Sprite _neutralBulb;
    public GameObject _gameOverObject;
    /// <summary>
    /// Pilot list from the latest day; it keeps its serialized value until a day has ended.
    /// </summary>
    [SerializeField] List<GameObject> _tempPilots;
    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
            return;
        }
        _instance = this;
    }
    private void Start()
    {
        _objective = _currentMission._winsNeededToSucceed;
        _gameOver = _currentMission._loosesNeededToFail;

        UpdateUI();

        // Each of these is undone in Deactivate; the events are static, so a handler left attached
        // would still be called after this object is gone.
        PilotStats.onDayEnded += CheckDailyResults;
        AftermathMenu.onSubstitutePilots += SubstituteDeadPilots;
        SaverLoader.onFilesLoaded += UpdateUI;
        SaverLoader.onFilesLoaded += UpdateBulbs;
        PauseMenu.onMainMenuCalled += Deactivate;
        // Subscribing to its own end-game event lets the final mission detach every handler in the
        // same step that announces the end.
        onEndGameCalled += Deactivate;
    }
    void Deactivate()
    {
        PilotStats.onDayEnded -= CheckDailyResults;
        AftermathMenu.onSubstitutePilots -= SubstituteDeadPilots;
        SaverLoader.onFilesLoaded -= UpdateUI;
        SaverLoader.onFilesLoaded -= UpdateBulbs;
        PauseMenu.onMainMenuCalled -= Deactivate;
        onEndGameCalled -= Deactivate;
    }
    public void UpdateUI()
    {

        _missionNameText.text = _currentMission._missionName;
        _missionDescriptionText.text = _currentMission._missionDescription;
        _missionSplashArt.sprite = _currentMission._missionSplashArt;
        _winConditionsText.text = "WIN " + _currentMission._winsNeededToSucceed.ToString() + " ROUNDS TO SUCCEED";
        _loseConditionsText.text = "LOSE " + _currentMission._loosesNeededToFail.ToString() + " ROUNDS TO FAIL";
    }

    public void CallForNextMission()
    {
        // Bulbs are cleared here because the winning path into this method does not call
        // UpdateBulbs.
        for (int i = 0; i < _resultsCount.Count; i++)
        {
            _resultsCount[i].sprite = _neutralBulb;
        }
        _currentWins = 0;
        _currentLosses = 0;
        _currentMissionIndex++;
        if (_currentMissionIndex < _availableMissions.Count)
        {
            _currentMission = _availableMissions[_currentMissionIndex];
            _objective = _currentMission._winsNeededToSucceed;
            _gameOver = _currentMission._loosesNeededToFail;
            // Enemy difficulty follows the new mission's level, and enemy traits are re-rolled for
            // it.
            EnemyManager.Instance._difficulty = _currentMission._difficultyLevel;
            EnemyManager.Instance.RandomizeEnemyTraits();
        }
        else
        {
            // Past the last mission, _currentMission stays on the final one, so the UpdateUI call
            // below redraws that mission, and scene 3 is loaded after the two-second wait in
            // PrepareToEndGame.
            FadeManager.Instance.StartFadeInAnimation();

            onEndGameCalled?.Invoke();

            EndGameHolder.Instance.CopyPilots(PilotStats.Instance.ReturnPilotCharactersScript());
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._endingMusic, 0);
            StartCoroutine(PrepareToEndGame(3));
        }
        UpdateUI();
    }

    void CheckDailyResults(List<GameObject> pilots)
    {
        int survived = 0;
        int died = 0;
        List<GameObject> _pilots;
        // A missing or empty list from the event falls back to PilotStats' own pilots.
        if (pilots == null || pilots.Count <= 0)
        {
            _pilots = PilotStats.Instance.GetPilots();
        }
        else
        {
            _pilots = pilots;
        }

        for (int i = 0; i < _pilots.Count; i++)
        {
            // Dead pilots go to PilotGenerator and count against the day; survivors gain a
            // successful mission and roll a random trait.
            if (_pilots[i].GetComponent<PilotCharacter>()._died)
            {
                PilotGenerator.Instance.GetFullPilot(_pilots[i].GetComponent<PilotCharacter>());
                died++;
            }
            else
            {
                _pilots[i].GetComponent<PilotCharacter>()._successfulMissions++;
                _pilots[i].GetComponent<PilotCharacter>().RollRandomTrait();
                survived++;
            }
        }

        // A day is a win when at least half the pilots survived: 4 pilots with 2 survivors gives 4
        // >= 4. With 5 pilots and 2 survivors, 4 < 5, and 3 deaths > 5 / 2 = 2 makes it a loss.
        // Survivors and deaths add up to the count, so one branch always applies; an empty list
        // counts as a win.
        if (survived * 2 >= _pilots.Count)
        {
            AddWin();

        }
        else if (died > (_pilots.Count / 2))
        {
            AddLost();

        }

        // A new list is stored so later adds or removals on the event's list do not change what
        // SubstituteDeadPilots sends.
        List<GameObject> _updatedPilots = new List<GameObject>();
        for (int i = 0; i < _pilots.Count; i++)
        {
            _updatedPilots.Add(_pilots[i]);

        }
        _tempPilots = _updatedPilots;

    }
    public void SubstituteDeadPilots()
    {
        onResultsChecked?.Invoke(_tempPilots);
    }
    public void AddWin()
    {
        _currentWins++;
        // A win pays 6 credits and a loss 5, before the limit is checked.
        ResourcesManager.Instance.AddCredits(6);
        ResourcesManager.Instance.UpdateScrapTexts();
        // Reaching the target moves to the next mission, which resets the bulbs itself.
        if (_currentWins >= _objective)
        {
            CallForNextMission();
        }
        else
        {
            UpdateBulbs();
        }
    }
    public void AddLost()
    {
        _currentLosses++;
        ResourcesManager.Instance.AddCredits(5);
        ResourcesManager.Instance.UpdateScrapTexts();
        // On reaching the loss limit, time is frozen with Time.timeScale = 0 and the bulbs are not
        // redrawn.
        if (_currentLosses >= _gameOver)
        {
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuMusic, 1);
            SoundManager.Instance._musicSource.Stop();
            _gameOverObject.SetActive(true);

            Time.timeScale = 0;

        }
        else
            UpdateBulbs();
    }

    void UpdateBulbs()
    {
        // Local copies are counted down so the stored totals stay intact.
        int _wins = _currentWins;
        int _losses = _currentLosses;


        for (int i = 0; i < _resultsCount.Count; i++)
        {
            _resultsCount[i].sprite = _neutralBulb;
        }
        // Loss bulbs take the first _currentLosses slots, and win bulbs only slots from that index
        // on. With 5 bulbs, 1 loss and 2 wins: slot 0 is lost, slots 1 and 2 are won, slots 3 and
        // 4 stay neutral. Results beyond the number of bulbs are not shown.
        for (int i = 0; i < _resultsCount.Count; i++)
        {
            if (_resultsCount[i].sprite == _neutralBulb && _losses > 0)
            {
                _resultsCount[i].sprite = _lostBulb;
                _losses--;
            }
            if (_resultsCount[i].sprite == _neutralBulb && i >= _currentLosses && _wins > 0)
            {
                _resultsCount[i].sprite = _winBulb;
                _wins--;
            }
        }
    }

    /// <summary>
    /// Polls the scene load once per frame until it completes.
    /// </summary>
    IEnumerator LoadAsync(int SceneIndex)
    {
        AsyncOperation operation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(SceneIndex);

        while (operation.isDone == false)
        {
            yield return null;
        }
    }
    IEnumerator PrepareToEndGame(int index)
    {
        // WaitForSeconds follows Time.timeScale, so this delay only runs out while time is not
        // frozen.
        yield return new WaitForSeconds(2);
        StartCoroutine(LoadAsync(index));
    }
}
