/*
 * Picks the enemy traits for the current mission and shows them on screen. Start reads the
 * difficulty from the current mission. RandomizeEnemyTraits turns that difficulty into a count of
 * random traits, and UpdateUI gives each chosen trait one text object and one image. Start
 * subscribes to static events, and Deactivate drops those subscriptions when the main menu or the
 * end game is called.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class EnemyManager : MonoBehaviour
{
    private static EnemyManager _instance;
    public static EnemyManager Instance { get { return _instance; } }

    public List<Trait> _currentTraits;
    public List<Trait> _possibleTraits;

    //used for UI
    [SerializeField] private List<GameObject> _traitsText;
    [SerializeField] private List<SpriteRenderer> _traitsImages;

    public int _difficulty;
    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        _instance = this;
    }

    private void Start()
    {
        // MissionsManager's instance and its current mission must already be set when this Start
        // runs.
        _difficulty = MissionsManager.Instance._currentMission._difficultyLevel;

        PauseMenu.onMainMenuCalled += Deactivate;
        MissionsManager.onEndGameCalled += Deactivate;
        SaverLoader.onFilesLoaded += UpdateUI;
    }

    /// <summary>
    /// The events are static and outlive this object, so the subscriptions made in Start are
    /// removed here.
    /// </summary>
    private void Deactivate()
    {
        SaverLoader.onFilesLoaded -= UpdateUI;
        PauseMenu.onMainMenuCalled -= Deactivate;
        MissionsManager.onEndGameCalled -= Deactivate;
    }

    public void RandomizeEnemyTraits()
    {
        _currentTraits.Clear();
        // Only a negative difficulty yields traits: -2 gives 2 traits, while 0 or any positive
        // value leaves the list empty.
        int numberOfTraits = _difficulty * -1;

        if (numberOfTraits > 0)
        {
            for (int i = 0; i < numberOfTraits; i++)
            {
                _currentTraits.Add(GetRandomTrait());
            }
        }
        UpdateUI();
    }

    private Trait GetRandomTrait()
    {
        Trait randomTrait = _possibleTraits[Random.Range(0, _possibleTraits.Count)];

        // When the pick is already in the list, a fresh one is drawn by recursion and replaces it.
        for (int j = 0; j < _currentTraits.Count; j++)
        {
            if (_currentTraits[j] == randomTrait)
            {
                randomTrait = GetRandomTrait();
            }
        }

        return randomTrait;
    }

    private void UpdateUI()
    {
        // Hides every slot first so slots from an earlier, longer list don't stay visible; then
        // slot i shows trait i, so both UI lists need at least as many entries as there are
        // traits.
        for (int i = 0; i < _traitsText.Count; i++)
        {
            _traitsText[i].SetActive(false);
        }

        for (int i = 0; i < _currentTraits.Count; i++)
        {
            _traitsText[i].SetActive(true);
            _traitsText[i].GetComponent<TextMeshPro>().text = _currentTraits[i]._traitDescription;
            _traitsImages[i].sprite = _currentTraits[i]._traitImage;
        }
    }
}
