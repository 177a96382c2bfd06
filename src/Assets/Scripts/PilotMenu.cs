/*
 * A singleton panel that shows one pilot's details. Awake subscribes it so that PlayerActions'
 * pilot-board event activates it with a select sound, and FadeManager's fade-end event enables
 * input. Once input is on, Q plays a sound, raises onPilotMenuClosed (which PlayerActions uses to
 * give control back) and hides the panel. AssignRightInfo copies a PilotCharacter's texts, flag,
 * face-part sprites, colours and trait descriptions into the view. The subscriptions are dropped
 * when the main menu or the end of the game is called.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class PilotMenu : MonoBehaviour
{
    private static PilotMenu _instance;
    public static PilotMenu Instance { get { return _instance; } }

    public delegate void OnPilotMenuClosedHandler();
    public static event OnPilotMenuClosedHandler onPilotMenuClosed;

    [SerializeField] private TextMeshPro _name, _description, _countryName;
    [SerializeField] private SpriteRenderer _flag, _face, _eyes, _eyebrows, _mouth, _hair, _beard, _clothes;
    [SerializeField] private List<TextMeshPro> _traitsTexts;

    /// <summary>
    /// Only TurnClickOn sets this, so once the first fade ends, Q is accepted for the rest of the
    /// session.
    /// </summary>
    private bool _canClick;

    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        _instance = this;

        // These events stay subscribed while the object is inactive. That is how the pilot-board
        // event can show the panel again after GeneralManager hides it.
        PlayerActions.onPilotMenuOpened += Activate;
        FadeManager.onFadeEnded += TurnClickOn;
        PauseMenu.onMainMenuCalled += Deactivate;
        MissionsManager.onEndGameCalled += Deactivate;
    }

    private void Deactivate()
    {
        PlayerActions.onPilotMenuOpened -= Activate;
        FadeManager.onFadeEnded -= TurnClickOn;
        PauseMenu.onMainMenuCalled -= Deactivate;
        MissionsManager.onEndGameCalled -= Deactivate;
    }

    private void Activate()
    {
        this.gameObject.SetActive(true);
        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);
    }

    private void TurnClickOn()
    {
        _canClick = true;
    }

    private void Update()
    {
        if (!_canClick)
        {
            return;
        }

        // GO BACK TO PREVIOUS MENU
        if (Input.GetKeyDown(KeyCode.Q))
        {
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);

            // The event is raised before the object is deactivated, so listeners run while the
            // panel is still active.
            onPilotMenuClosed?.Invoke();

            this.gameObject.SetActive(false);
        }
    }

    public void AssignRightInfo(PilotCharacter currentPilot)
    {
        _name.text = currentPilot._pilotName;
        _description.text = currentPilot._pilotDescription;
        _countryName.text = currentPilot._nationality._countryName;
        _flag.sprite = currentPilot._nationality._countryFlag;

        _face.sprite = currentPilot._face;
        _eyes.sprite = currentPilot._eyes;
        _eyebrows.sprite = currentPilot._eyebrows;
        _mouth.sprite = currentPilot._mouth;
        _hair.sprite = currentPilot._hair;
        _beard.sprite = currentPilot._beard;

        // The hair colour also tints the eyebrows and the beard, so all three always match.
        _hair.color = currentPilot._hairColor;
        _eyebrows.color = currentPilot._hairColor;
        _beard.color = currentPilot._hairColor;
        _clothes.color = currentPilot._clothesColor;

        // Each text slot gets the trait with the same index or is blanked. For example, with three
        // slots and two traits, slots 0 and 1 get descriptions and slot 2 is emptied, which clears
        // any text left from a previously shown pilot. Traits beyond the number of slots are not
        // shown.
        for (int i = 0; i < _traitsTexts.Count; i++)
        {
            if (i < currentPilot._pilotTraits.Count)
            {
                _traitsTexts[i].text = currentPilot._pilotTraits[i]._traitDescription;
            }
            else
            {
                _traitsTexts[i].text = "";
            }
        }
    }
}
