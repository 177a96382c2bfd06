/*
 * Drives the title screen as a four-step state machine (main menu, save slots, confirm and
 * options) with one selector whose index wraps between 0 and _maxMenuIndex. W and S move the
 * selector, and Return acts on the current step and index together. Choosing new or load game
 * records the path in _load, a slot choice stores the slot number in SaverLoader, and confirming
 * either deletes that slot's save files and starts the intro or loads the saved scene
 * asynchronously. ChangeToMenu swaps the visible button panel, sets the step's option count and
 * puts the selector back at the top. The options step toggles music, menu sound and fullscreen and
 * rewrites the matching labels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using System.IO;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
    public GameObject _mainMenuButtons;
    public GameObject _slotsMenuButtons;
    public GameObject _confirmMenuButtons;
    public GameObject _optionsMenuButtons;
    /// <summary>
    /// Highest selectable index for the current step: 3 for the four-option menus and 1 for the
    /// confirm menu.
    /// </summary>
    public int _maxMenuIndex = 3;

    public GameObject _selector;
    /// <summary>
    /// Selector positions shared by every step; the list needs at least _maxMenuIndex + 1 entries,
    /// which means four.
    /// </summary>
    public List<Vector3> _selectorPositions;

    public int _currentIndex = 0;
    public MenuStep _currentStep;
    [SerializeField] List<TextMeshPro> _optionsData;
    [SerializeField] List<TextMeshPro> _slotsData;

    /// <summary>
    /// True after Load Game and false after New Game; it decides what Accept does in the confirm
    /// step.
    /// </summary>
    bool _load;

    void Start()
    {
        Cursor.visible = false;

        // FadeManager's fade-out starts after one second and its triggers are reset a quarter
        // second after that. The music clip is always assigned, but Play is only called when the
        // source is not already playing.
        StartCoroutine(CallForFadeOut());
        SoundManager.Instance._musicSource.clip = SoundManager.Instance._menuMusic;
        if (!SoundManager.Instance._musicSource.isPlaying)
        {
            SoundManager.Instance._musicSource.Play();
        }
        _maxMenuIndex = 3;
        _currentIndex = 0;
        _currentStep = MenuStep.MainMenu;
    }
    IEnumerator CallForFadeOut() {
        yield return new WaitForSeconds(1);
        FadeManager.Instance.StartFadeOutAnimation();
        StartCoroutine(CallForResetTriggers());
    }
    IEnumerator CallForResetTriggers() {
        yield return new WaitForSeconds(0.25f);
        FadeManager.Instance.ResetTriggers();
    }

    void Update()
    {
        // W wraps from the top to the last option and S wraps from the last option back to 0; with
        // _maxMenuIndex 3, W at 0 gives 3 and S at 3 gives 0.
        if (Input.GetKeyDown(KeyCode.W))
        {
            if (_currentIndex > 0)
            {
                _currentIndex--;
            }
            else if (_currentIndex <= 0)
            {
                _currentIndex = _maxMenuIndex;
            }
            UpdateSelectorPosition(_currentIndex);
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
        }
        else if (Input.GetKeyDown(KeyCode.S))
        {
            if (_currentIndex < _maxMenuIndex)
            {
                _currentIndex++;
            }
            else if (_currentIndex >= _maxMenuIndex)
            {
                _currentIndex = 0;
            }
            UpdateSelectorPosition(_currentIndex);
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
        }

        if (Input.GetKeyDown(KeyCode.Return))
        {
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);

            // Each case compares the selector index with an enum member cast to int, so the order
            // of selector positions in each panel must match those enums' values.
            switch (_currentStep)
            {
                case MenuStep.MainMenu:
                    switch (_currentIndex)
                    {
                        case ((int)MainMenuIndex.NewGame):
                            _load = false;
                            ChangeToMenu(MenuStep.SlotsMenu);
                            break;
                        case ((int)MainMenuIndex.LoadGame):
                            _load = true;
                            ChangeToMenu(MenuStep.SlotsMenu);
                            break;
                        case ((int)MainMenuIndex.Options):
                            ChangeToMenu(MenuStep.OptionsMenu);
                            break;
                        case ((int)MainMenuIndex.Exit):
                            Application.Quit();
                            break;
                    }
                    break;

                case MenuStep.SlotsMenu:
                    switch (_currentIndex)
                    {
                        case ((int)SlotsIndex.Slot1):
                            // The slot number stored in SaverLoader is the selector index itself,
                            // and it is part of the save file names checked in the confirm step.
                            SaverLoader.Instance.slotSelected = _currentIndex;
                            ChangeToMenu(MenuStep.ConfirmMenu);
                            break;
                        case ((int)SlotsIndex.Slot2):
                            SaverLoader.Instance.slotSelected = _currentIndex;
                            ChangeToMenu(MenuStep.ConfirmMenu);
                            break;
                        case ((int)SlotsIndex.Slot3):
                            SaverLoader.Instance.slotSelected = _currentIndex;
                            ChangeToMenu(MenuStep.ConfirmMenu);
                            break;
                        case ((int)SlotsIndex.GoBack):
                            _load = false;
                            ChangeToMenu(MenuStep.MainMenu);
                            break;
                    }
                    break;

                case MenuStep.ConfirmMenu:
                    switch (_currentIndex)
                    {
                        case ((int)ConfirmIndex.Accept):
                            // New game: both save files for the chosen slot are deleted before the
                            // intro scene loads, and activated is cleared for the new run.
                            if (_load == false)
                            {
                                if (File.Exists(Application.dataPath + "/Data" + SaverLoader.Instance.slotSelected + ".text"))
                                {
                                    File.Delete(Application.dataPath + "/Data" + SaverLoader.Instance.slotSelected + ".text");
                                }
                                if (File.Exists(Application.dataPath + "/Character" + SaverLoader.Instance.slotSelected + ".text"))
                                {
                                    File.Delete(Application.dataPath + "/Character" + SaverLoader.Instance.slotSelected + ".text");
                                }

                                SceneManager.LoadScene((int)SceneEnums.Intro);
                                SaverLoader.Instance.activated = false;
                                break;
                            }
                            else if (File.Exists(Application.dataPath + "/Data" + SaverLoader.Instance.slotSelected + ".text"))
                            {
                                SaverLoader.Instance.activated = true;
                                SoundManager.Instance._musicSource.Stop();
                                FadeManager.Instance.StartFadeInAnimation();
                                SaverLoader.Instance.firstTime = false;
                                StartCoroutine(LoadAsync(2));
                                enabled = false;
                                break;
                            }
                            else
                            {
                                // With no saved data, loading behaves like a new game but deletes
                                // nothing.
                                Debug.Log("/Data" + SaverLoader.Instance.slotSelected + ".text DOES NOT EXIST, CREATING NEW GAME");
                                SaverLoader.Instance.activated = false;
                                SceneManager.LoadScene((int)SceneEnums.Intro);
                            }
                            break;
                        case ((int)ConfirmIndex.GoBack):
                            ChangeToMenu(MenuStep.SlotsMenu);
                            break;
                    }
                    break;

                case MenuStep.OptionsMenu:
                    switch (_currentIndex)
                    {
                        case ((int)OptionsIndex.Music):
                            ChangeMusic();
                            break;
                        case ((int)OptionsIndex.Sound):
                            ChangeSound();
                            break;
                        case ((int)OptionsIndex.Screen):
                            ChangeScreen();
                            break;
                        case ((int)OptionsIndex.GoBack):
                            ChangeToMenu(MenuStep.MainMenu);
                            break;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Every step resets the selector to index 0 and sets its option count, and each case hides the
    /// panels it can be entered from. Entering the slots step rewrites each slot label from
    /// SaverLoader.ReturnMissionName.
    /// </summary>
    void ChangeToMenu(MenuStep menuToChange)
    {
        switch (menuToChange)
        {
            case MenuStep.MainMenu:
                UpdateSelectorPosition(0);
                _currentStep = MenuStep.MainMenu;
                _maxMenuIndex = 3;
                _mainMenuButtons.SetActive(true);
                _slotsMenuButtons.SetActive(false);
                _optionsMenuButtons.SetActive(false);
                break;

            case MenuStep.SlotsMenu:
                UpdateSelectorPosition(0);
                _currentStep = MenuStep.SlotsMenu;
                _maxMenuIndex = 3;
                _slotsMenuButtons.SetActive(true);
                _mainMenuButtons.SetActive(false);
                _confirmMenuButtons.SetActive(false);
                for (int i = 0; i < _slotsData.Count; i++)
                {
                    _slotsData[i].text = SaverLoader.Instance.ReturnMissionName(i);
                }
                break;

            case MenuStep.ConfirmMenu:
                UpdateSelectorPosition(0);
                _currentStep = MenuStep.ConfirmMenu;
                _maxMenuIndex = 1;
                _confirmMenuButtons.SetActive(true);
                _slotsMenuButtons.SetActive(false);
                break;

            case MenuStep.OptionsMenu:
                UpdateSelectorPosition(0);
                _currentStep = MenuStep.OptionsMenu;
                _maxMenuIndex = 3;
                _optionsMenuButtons.SetActive(true);
                _mainMenuButtons.SetActive(false);
                _slotsMenuButtons.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Disabling an AudioSource stops it, so turning music back on calls Play again. Labels are
    /// only written on a toggle, so their starting text comes from the scene.
    /// </summary>
    void ChangeMusic()
    {
        if (SoundManager.Instance._musicSource.enabled)
        {
            SoundManager.Instance._musicSource.enabled = false;
            _optionsData[0].text = "Off";
        }
        else
        {
            SoundManager.Instance._musicSource.enabled = true;
            SoundManager.Instance._musicSource.Play();
            _optionsData[0].text = "On";
        }
    }
    /// <summary>
    /// Only the menu sound-effect source is switched; music is left as it is.
    /// </summary>
    void ChangeSound()
    {
        if (SoundManager.Instance._menuSFXSource.enabled)
        {
            SoundManager.Instance._menuSFXSource.enabled = false;
            _optionsData[1].text = "Off";
        }
        else
        {
            SoundManager.Instance._menuSFXSource.enabled = true;
            _optionsData[1].text = "On";
        }
    }
    /// <summary>
    /// Flips Screen.fullScreen and writes the new mode into the third options label.
    /// </summary>
    void ChangeScreen()
    {
        if (Screen.fullScreen)
        {
            Screen.fullScreen = false;
            _optionsData[2].text = "Windowed";
        }
        else
        {
            Screen.fullScreen = true;
            _optionsData[2].text = "Fullscreen";
        }
    }

    /// <summary>
    /// Sets the index as well as the selector position, which keeps the two matched; newPosition
    /// must be a valid index into _selectorPositions.
    /// </summary>
    void UpdateSelectorPosition(int newPosition)
    {
        _currentIndex = newPosition;
        _selector.transform.position = _selectorPositions[_currentIndex];
    }

    /// <summary>
    /// Yields once per frame until the operation reports that the scene has finished loading.
    /// </summary>
    IEnumerator LoadAsync(int SceneIndex) {
        AsyncOperation operation = SceneManager.LoadSceneAsync(SceneIndex);
        while (!operation.isDone) {
            yield return null;
        }
    }
}
