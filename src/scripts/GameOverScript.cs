/*
 * On the game over screen, stops and clears every SoundManager audio source and lifts the words'
 * sorting order. It then waits for Return to open the pause menu's menu path.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class GameOverScript : MonoBehaviour
{
    public GameObject _pauseMenu;
    public List<TextMeshPro> _words;

    private void Start()
    {
        SoundManager.Instance._menuSFXSource.Stop();
        SoundManager.Instance._menuSFXSource.clip = null;

        SoundManager.Instance._musicSource.Stop();
        SoundManager.Instance._musicSource.clip = null;

        SoundManager.Instance._otherSFXSource.Stop();
        SoundManager.Instance._otherSFXSource.clip = null;

        for (int i = 0; i < _words.Count; i++)
        {
            // A sorting order of 650 draws the word meshes over renderers with a lower order in
            // the same sorting layer.
            _words[i].GetComponent<MeshRenderer>().sortingOrder = 650;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            _pauseMenu.SetActive(true);
            _pauseMenu.GetComponent<PauseMenu>().CallForMenu();
            // Disabling the component stops Update, so further Return presses don't call
            // CallForMenu again.
            enabled = false;
        }
    }
}
