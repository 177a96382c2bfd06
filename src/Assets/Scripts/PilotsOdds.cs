/*
 * Shows a dice-roll style summary screen that steps through four pilots and their score results,
 * one per Return press. Start subscribes to static events from other managers. When all ships are
 * ready, the menu opens, starts a fade and shows entry 0, and input is accepted only after the
 * fade-end event sets _canClick. Each Return press advances _menuIndex and redraws the pilot's
 * looks through AssignRightInfo and the five score values plus their total through
 * AssignRightScore. After entry 3 the next press raises onOddsMenuClosed and hides the menu, while
 * Deactivate removes every subscription once the end-game or main-menu event fires.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PilotsOdds : MonoBehaviour
{
    public delegate void OnOddsMenuClosedHandler();
    /// <summary>
    /// Raised from Update just before the menu hides itself, after the last of the four entries has
    /// been shown.
    /// </summary>
    public static event OnOddsMenuClosedHandler onOddsMenuClosed;

    public delegate void OnOddsMenuOpenedHandler();
    /// <summary>
    /// Raised at the start of ActivateOddsMenu, before the general canvas is hidden.
    /// </summary>
    public static event OnOddsMenuOpenedHandler onOddsMenuOpened;

    /// <summary>
    /// Read by index 0 to 3, each paired with the _scoreResults entry at the same index.
    /// </summary>
    public List<GenericPilotAppearance> _charactersToRoll;
    public List<ScoreResult> _scoreResults;

    public TextMeshPro _name, _countryName;
    // 0 -> pilot odds
    // 1 -> ship score
    // 2 -> enemy score
    // 3 -> dice1
    // 4 -> dice2
    public List<TextMeshPro> _odds;
    public TextMeshPro _result;

    public SpriteRenderer _flag, _gender, _face, _eyes, _eyebrows, _mouth, _hair, _beard, _clothes, _dice1, _dice2;

    public List<GameObject> _stars;

    /// <summary>
    /// False from ActivateOddsMenu until FadeManager signals that the fade has ended, so Return
    /// presses during the fade are ignored.
    /// </summary>
    private bool _canClick;

    [SerializeField] private List<Sprite> _diceSprites;
    [SerializeField] private Sprite _genderMale, _genderFemale;
    [SerializeField] private Color _positiveColor, _negativeColor;

    /// <summary>
    /// Which of the four pilot and score pairs is showing; runs from 0 to 3 and is reset to 0 on
    /// both open and close.
    /// </summary>
    [SerializeField] private int _menuIndex;

    private static PilotsOdds _instance;

    public static PilotsOdds Instance { get { return _instance; } }

    private void Awake()
    {
        // Keeps a single instance: a later copy destroys its own GameObject and leaves _instance
        // pointing at the first one.
        if(_instance != null && _instance != this)
        {
            Destroy(gameObject);
        } else
        {
            _instance = this;
        }
    }

    private void Start()
    {
        _scoreResults = new List<ScoreResult>();
        _charactersToRoll = new List<GenericPilotAppearance>();

        // The same two objects are added four times each, so both lists hold four slots, indexes 0
        // to 3 as read by Update and ActivateOddsMenu, that all start out as one shared instance.
        ScoreResult tempScoreResult = new ScoreResult();
        GenericPilotAppearance tempPilotAppearance = new GenericPilotAppearance();

        _scoreResults.Add(tempScoreResult);
        _scoreResults.Add(tempScoreResult);
        _scoreResults.Add(tempScoreResult);
        _scoreResults.Add(tempScoreResult);

        _charactersToRoll.Add(tempPilotAppearance);
        _charactersToRoll.Add(tempPilotAppearance);
        _charactersToRoll.Add(tempPilotAppearance);
        _charactersToRoll.Add(tempPilotAppearance);

        // Deactivate removes these static subscriptions; until then the static events keep calling
        // into this component.
        ShipScript.onAllShipsReady += ActivateOddsMenu;
        FadeManager.onFadeEnded += TurnClickOn;

        MissionsManager.onEndGameCalled += Deactivate;
        PauseMenu.onMainMenuCalled += Deactivate;
    }

    private void TurnClickOn()
    {
        _canClick = true;
    }


    private void Update()
    {
        // Unity runs Update only while this GameObject is active, so input is read only while the
        // menu is open and the fade has ended.
        if(_canClick == false) { return; }

        if (Input.GetKeyDown(KeyCode.Return) == true)
        {
            // Example: opening shows index 0, three presses show 1, 2 and 3, and the fourth press
            // closes the menu.
            if(_menuIndex < 3)
            {
                _menuIndex++;
                AssignRightInfo(_charactersToRoll[_menuIndex]);
                AssignRightScore(_scoreResults[_menuIndex]);
                SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._diceRoll, 1);
            } else
            {
                if(onOddsMenuClosed != null)
                {
                    onOddsMenuClosed();
                }
                TurnOffOddsMenu();
            }           
        }
    }

    /// <summary>
    /// Removes all four handlers added in Start, so afterwards the all-ships-ready event no longer
    /// opens the menu.
    /// </summary>
    private void Deactivate()
    {
        ShipScript.onAllShipsReady -= ActivateOddsMenu;
        FadeManager.onFadeEnded -= TurnClickOn;
        MissionsManager.onEndGameCalled -= Deactivate;
        PauseMenu.onMainMenuCalled -= Deactivate;
    }

    private void ActivateOddsMenu()
    {
        if(onOddsMenuOpened != null)
        {
            onOddsMenuOpened();
        }

        // The general canvas is hidden and the fade started before the menu is shown, and
        // _canClick is cleared so Return presses count only once the fade ends.
        GeneralManager.Instance._canvas.SetActive(false);

        FadeManager.Instance.StartFadeOutAnimationNoArgs();
        
        _menuIndex = 0;
        _canClick = false;

        gameObject.SetActive(true);
        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._diceRoll, 1);

        AssignRightInfo(_charactersToRoll[0]);
        AssignRightScore(_scoreResults[0]);
    }

    private void TurnOffOddsMenu()
    {
        _menuIndex = 0;
        gameObject.SetActive(false);
    }

    public void AssignRightInfo(GenericPilotAppearance currentPilot)
    {
        _name.text = currentPilot._name;
        _flag.sprite = currentPilot._nationality._countryFlag;

        // Only the char 'm' picks the male icon; any other value shows the female icon.
        if(currentPilot._gender == 'm')
        {
            _gender.sprite = _genderMale;
        } else
        {
            _gender.sprite = _genderFemale;
        }

        _countryName.text = currentPilot._nationality._countryName;
        _face.sprite = currentPilot._face;
        _eyes.sprite = currentPilot._eyes;
        _eyebrows.sprite = currentPilot._eyebrows;
        _mouth.sprite = currentPilot._mouth;
        _hair.sprite = currentPilot._hair;
        _beard.sprite = currentPilot._beard;

        // Hair, eyebrows and beard all share the pilot's hair colour.
        _hair.color = currentPilot._hairColor;
        _eyebrows.color = currentPilot._hairColor;
        _beard.color = currentPilot._hairColor;
        _clothes.color = currentPilot._clothesColor;

        // One star for each successful mission
        for(int i = 0; i < _stars.Count; i++)
        {
            // Example: with five stars and two successful missions, stars 0 and 1 show and stars 2
            // to 4 are hidden.
            if(i < currentPilot._successfulMissions)
            {
                _stars[i].SetActive(true);
            } else
            {
                _stars[i].SetActive(false);
            }
        }
    }

    public void AssignRightScore(ScoreResult scoreToAssign)
    {
        // 0 -> pilot odds
        // 1 -> ship score
        // 2 -> enemy score
        // 3 -> dice1
        // 4 -> dice2

        _dice1.sprite = _diceSprites[scoreToAssign._dice1Score - 1];
        // Dice scores are 1-based: a roll of 1 uses sprite 0, so each die score must lie between 1
        // and the number of dice sprites.
        _dice2.sprite = _diceSprites[scoreToAssign._dice2Score - 1];

        // Zero or below is shown in the negative colour with no added sign; a positive value gets
        // a leading plus.
        if(scoreToAssign._pilotOdds <= 0)
        {
            _odds[0].color = _negativeColor;
            _odds[0].text = scoreToAssign._pilotOdds.ToString();
        } else
        {
            _odds[0].color = _positiveColor;
            _odds[0].text = "+" + scoreToAssign._pilotOdds.ToString();
        }

        if(scoreToAssign._overallShipScore <= 0)
        {
            _odds[1].color = _negativeColor;
            _odds[1].text = scoreToAssign._overallShipScore.ToString();
        } else
        {
            _odds[1].color = _positiveColor;
            _odds[1].text = "+" + scoreToAssign._overallShipScore.ToString();
        }

        if(scoreToAssign._enemyScore <= 0)
        {
            _odds[2].color = _negativeColor;
            _odds[2].text = scoreToAssign._enemyScore.ToString();
        }
        else
        {
            _odds[2].color = _positiveColor;
            _odds[2].text = "+" + scoreToAssign._enemyScore.ToString();
        }

        // Dice use a threshold of 4 instead of 0: rolls 1 to 3 are coloured negative and 4 and up
        // positive, and both always show a plus.
        if(scoreToAssign._dice1Score < 4)
        {
            _odds[3].color = _negativeColor;
            _odds[3].text = "+" + scoreToAssign._dice1Score.ToString();
        }
        else
        {
            _odds[3].color = _positiveColor;
            _odds[3].text = "+" + scoreToAssign._dice1Score.ToString();
        }

        if(scoreToAssign._dice2Score < 4)
        {
            _odds[4].color = _negativeColor;
            _odds[4].text = "+" + scoreToAssign._dice2Score.ToString();
        }
        else
        {
            _odds[4].color = _positiveColor;
            _odds[4].text = "+" + scoreToAssign._dice2Score.ToString();
        }

        // The total is the sum of all five values and turns positive at 6 or more; example: pilot
        // 1, ship 2, enemy -3 and dice 2 and 5 give 7, shown in the positive colour.
        _result.text = (scoreToAssign._pilotOdds + scoreToAssign._overallShipScore + scoreToAssign._enemyScore + scoreToAssign._dice1Score + scoreToAssign._dice2Score).ToString();

        if(scoreToAssign._pilotOdds + scoreToAssign._overallShipScore + scoreToAssign._enemyScore + scoreToAssign._dice1Score + scoreToAssign._dice2Score < 6)
        {
            _result.color = _negativeColor;
        } else
        {
            _result.color = _positiveColor;
        }
    }
}
