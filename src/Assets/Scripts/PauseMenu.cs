/*
 * Drives a keyboard-controlled pause menu with two pages, main and options, that share one
 * selector. Update reads W and S to move _currentIndex with wrap-around, Escape to raise
 * onGameUnpaused, and Return to act on the selected entry according to _currentStep. The main page
 * resumes, saves then resumes, opens options, or returns to scene 0. The options page toggles
 * music, sound effects and full-screen, writing each state into the _optionsData labels. Leaving
 * for the main menu raises onMainMenuCalled, restores time scale, clears audio clips and disables
 * this component while the scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PauseMenu : MonoBehaviour
{
    #region Delegates

    public delegate void OnGameUnpausedHandler();
    /// <summary>
    /// Raised on Escape and by the resume and save entries; listeners decide how the game resumes.
    /// </summary>
    public static event OnGameUnpausedHandler onGameUnpaused;

    public delegate void OnMainMenuCalledHandler();
    /// <summary>
    /// Raised before scene 0 is loaded; MissionsManager detaches its handlers on it.
    /// </summary>
    public static event OnMainMenuCalledHandler onMainMenuCalled;
    #endregion
    public GameObject _mainMenuButtons;
    public GameObject _optionsMenuButtons;

    /// <summary>
    /// Labels in fixed slots: 0 music, 1 sound effects, 2 screen mode.
    /// </summary>
    [SerializeField] List<TextMeshPro> _optionsData;
    public GameObject _selector;

    /// <summary>
    /// Indexed by _currentIndex and shared by both pages, so the list needs at least _maxMenuIndex
    /// + 1 entries.
    /// </summary>
    public List<Vector3> _selectorPositions;

    public int _currentIndex;
    /// <summary>
    /// Highest selectable index; both pages have four entries, so ChangeToMenu sets it to 3 either
    /// way.
    /// </summary>
    public int _maxMenuIndex = 3;

    public MenuStep _currentStep;
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape is checked apart from the other keys, so it fires even in a frame where W, S
            // or Return is also pressed.
            onGameUnpaused?.Invoke();
        }

        // W moves up and wraps from 0 to _maxMenuIndex; S moves down and wraps back to 0. With the
        // maximum at 3, W on 0 selects 3. Only one of W and S is handled per frame, W first.
        if (Input.GetKeyDown(KeyCode.W))
        {
            if (_currentIndex > 0)
                _currentIndex--;
            else if (_currentIndex <= 0)
                _currentIndex = _maxMenuIndex;

            UpdateSelectorPosition(_currentIndex);
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);

        }
        else if (Input.GetKeyDown(KeyCode.S))
        {
            if (_currentIndex < _maxMenuIndex)
                _currentIndex++;
            else if (_currentIndex >= _maxMenuIndex)
                _currentIndex = 0;


            UpdateSelectorPosition(_currentIndex);
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);

        }

        if (Input.GetKeyDown(KeyCode.Return))
        {
            switch (_currentStep)
            {

                case MenuStep.MainMenu:
                    switch (_currentIndex)
                    {

                        case 0:
                            onGameUnpaused?.Invoke();
                            break;


                        case 1:
                            // Saving happens only when the current pilot's _eyes is set; otherwise
                            // this entry just resumes.
                            if (PilotStats.Instance.GetCurrentPilot().GetComponent<PilotCharacter>()._eyes != null)
                            {
                                SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);
                                SaverLoader.Instance.SaveBySerialization();
                                GeneralManager.Instance.CallForSaveGameSignal();
                            }

                            // Time scale and music are restored before onGameUnpaused is raised,
                            // whether or not a save happened.
                            Time.timeScale = 1f;
                            SoundManager.Instance._musicSource.UnPause();
                            onGameUnpaused?.Invoke();


                            break;
                        case 2:
                            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);
                            ChangeToMenu(MenuStep.OptionsMenu);

                            break;


                        case 3:
                            onMainMenuCalled?.Invoke();
                            // Time.timeScale is global and survives scene loads, so a frozen game,
                            // such as after MissionsManager's game over, would otherwise carry 0
                            // into scene 0.
                            Time.timeScale = 1f;
                            FadeManager.Instance.StartFadeInAnimation();

                            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);
                            SoundManager.Instance._musicSource.clip = null;
                            SoundManager.Instance._menuSFXSource.clip = null;
                            SoundManager.Instance._otherSFXSource.clip = null;

                            StartCoroutine(LoadAsync(0));
                            // Disabling the component stops Update, so key presses no longer act
                            // on this menu during the load; the coroutine keeps running since only
                            // deactivating or destroying the game object stops it.
                            enabled = false;

                            break;
                    }


                    break;

                case MenuStep.OptionsMenu:
                    switch (_currentIndex)
                    {

                        // Entries are matched through OptionsIndex values cast to int, so their
                        // order must match the selector slots.
                        case ((int)OptionsIndex.Music):
                            ChangeMusic();
                            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);

                            break;
                        case ((int)OptionsIndex.Sound):
                            ChangeSound();
                            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);

                            break;
                        case ((int)OptionsIndex.Screen):
                            ChangeScreen();
                            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);

                            break;
                        case ((int)OptionsIndex.GoBack):
                            ChangeToMenu(MenuStep.MainMenu);
                            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);

                            break;



                    }


                    break;
            }
        }
    }

    /// <summary>
    /// Same sequence as the main page's last entry, for callers outside the keyboard loop.
    /// </summary>
    public void CallForMenu()
    {
        onMainMenuCalled?.Invoke();
        Time.timeScale = 1f;
        FadeManager.Instance.StartFadeInAnimation();

        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);
        SoundManager.Instance._musicSource.clip = null;
        SoundManager.Instance._menuSFXSource.clip = null;
        SoundManager.Instance._otherSFXSource.clip = null;

        StartCoroutine(LoadAsync(0));
        enabled = false;
    }

    void UpdateSelectorPosition(int newPosition)
    {
        // Also writes _currentIndex, so ChangeToMenu's call with 0 resets the selection as well as
        // moving the selector.
        _currentIndex = newPosition;
        _selector.transform.localPosition = _selectorPositions[_currentIndex];
    }

    void ChangeToMenu(MenuStep menuToChange)
    {
        switch (menuToChange)
        {
            case MenuStep.MainMenu:
                UpdateSelectorPosition(0);

                _currentStep = MenuStep.MainMenu;
                _maxMenuIndex = 3;
                _mainMenuButtons.SetActive(true);
                _optionsMenuButtons.SetActive(false);

                break;

            case MenuStep.OptionsMenu:
                UpdateSelectorPosition(0);

                _currentStep = MenuStep.OptionsMenu;
                _maxMenuIndex = 3;
                _optionsMenuButtons.SetActive(true);
                _mainMenuButtons.SetActive(false);
                // Labels are refreshed on entry so they show the current audio and screen state
                // rather than what they last displayed.
                UpdateTexts();
                break;
        }
    }

    void ChangeMusic()
    {
        // The music AudioSource component itself is enabled or disabled, and the label is written
        // to match.
        if (SoundManager.Instance._musicSource.enabled)
        {
            SoundManager.Instance._musicSource.enabled = false;
            _optionsData[0].text = "Off";

        }
        else
        {
            SoundManager.Instance._musicSource.enabled = true;
            _optionsData[0].text = "On";
        }
    }
    void ChangeSound()
    {
        // Only the menu sound-effects source is toggled; _otherSFXSource is left as it is.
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

    void ChangeScreen()
    {
        // The label is set from the value just requested rather than read back from
        // Screen.fullScreen.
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
    /// Reads the live screen and audio state into slots 2, 1 and 0.
    /// </summary>
    public void UpdateTexts()
    {
        if (Screen.fullScreen)
        {
            _optionsData[2].text = "Fullscreen";
        }
        else
        {
            _optionsData[2].text = "Windowed";
        }


        if (SoundManager.Instance._menuSFXSource.enabled)
        {
            _optionsData[1].text = "On";
        }
        else
        {
            _optionsData[1].text = "Off";
        }


        if (SoundManager.Instance._musicSource.enabled)
        {
            _optionsData[0].text = "On";

        }
        else
        {
            _optionsData[0].text = "Off";
        }
    }
    /// <summary>
    /// Same per-frame poll of the scene load as in MissionsManager.
    /// </summary>
    IEnumerator LoadAsync(int SceneIndex)
    {
        AsyncOperation operation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(SceneIndex);

        while (operation.isDone == false)
        {
            yield return null;
        }
    }
}
