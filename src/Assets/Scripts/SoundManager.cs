/*
 * Keeps one persistent sound player alive across scene loads and plays clips by source index.
 * Index 0 swaps and restarts the music, index 1 plays a one-shot on the menu effects source, index
 * 2 plays a one-shot on the general effects source.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public AudioSource _musicSource, _menuSFXSource, _otherSFXSource;
    public AudioClip _menuMusic, _gameMusic, _endingMusic;
    public AudioClip _menuSelectorMove, _menuSelectorSelect, _menuBuyItem, _menuBuyScrap, _menuBuildItem, _cantSound;
    public AudioClip _diceRoll, _partPut, _shipPrepare, _shipFly;

    private static SoundManager _instance;
    public static SoundManager Instance { get { return _instance; } }

    private void Awake()
    {
        // The first instance is kept; a duplicate's GameObject is destroyed, so Instance keeps
        // pointing at the first one.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _instance = this;
        }

        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// Any source value other than 0, 1 or 2 plays nothing.
    /// </summary>
    public void PlaySoundInSource(AudioClip audioToPlay, int source)
    {
        // Change music source clip for different musics
        if(source == 0)
        {
            _musicSource.clip = audioToPlay;
            _musicSource.Play();
        }
        // Play menu sfxs in the menu sfxs source
        else if (source == 1)
        {
            _menuSFXSource.PlayOneShot(audioToPlay);
        }
        // Play other sfxs in the sfx source
        else if (source == 2)
        {
            _otherSFXSource.PlayOneShot(audioToPlay);
        }
    }
}
