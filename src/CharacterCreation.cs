/*
 * Runs the character creator. W and S move a selector through rows 0 to _maxMenuIndex with
 * wrap-around, and Q and E step the current row's option backward and forward. Return saves
 * through SaverLoader, starts a fade and loads scene 2. The rows are gender, head, hair, color and
 * beard, in that order. The index fields point into the available lists, and RefreshSprites copies
 * the chosen entries to the renderers after each change. Choosing female forces the last beard and
 * hides the beard row by lowering _maxMenuIndex to 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class CharacterCreation : MonoBehaviour
{

    public List<Sprite> _availableHeads;
    public List<Sprite> _availableHairs;
    public List<Sprite> _availableBeards;
    public List<Color> _availableColors;
    public SpriteRenderer _head;
    public SpriteRenderer _hair;
    public SpriteRenderer _beard;
    public SpriteRenderer _gender;
    public SpriteRenderer _buttonGender;
    public SpriteRenderer _buttonBeard;

    public Color _maleColor;
    public Color _femaleColor;
    public Color _noBeardButtonColor;
    public Color _beardButtonColor;
    public Sprite maleGender;
    public Sprite femaleGender;
    /// <summary>
    /// genderIndex 0 is male and 1 is female; the other indexes point into the matching available
    /// list.
    /// </summary>
    public int genderIndex = 0;
    public int headIndex = 0;
    public int hairIndex = 0;
    public int beardIndex = 0;
    public int colorIndex = 0;
    /// <summary>
    /// Highest selectable row: 4 with the beard row, 3 without it.
    /// </summary>
    public int _maxMenuIndex = 4;
    

    public GameObject _selector;

    public List<Vector3> _selectorPositions;
    public int _currentIndex;
    /// <summary>
    /// Set on Return; it blocks all later input so the save and scene load start only once.
    /// </summary>
    private bool _completed;
    
    private static CharacterCreation _instance;
    public static CharacterCreation Instance { get { return _instance; } }

    private void Awake()
    {
        // A second copy destroys its own GameObject, so Instance keeps the first one.
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
            return;
        }

        else
        {
            _instance = this;
        }

    }

    void Start()
    {
        // Starts on the last beard entry, the same one that is forced for female characters.
        beardIndex = _availableBeards.Count - 1;
        RefreshSprites();
    }

    // Update is called once per frame
    void Update()
    {
        if (_completed) { return; }

        if (Input.GetKeyDown(KeyCode.W))
        {
            // Moving up from row 0 wraps to the last row, so with _maxMenuIndex 3, W on row 0 goes
            // to row 3.
            if(_currentIndex <= 0)
            {
                _currentIndex = _maxMenuIndex;
            }

            else
            {
                _currentIndex -= 1;
            }

            RefreshSelectorPosition();
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
        }

        else if (Input.GetKeyDown(KeyCode.S))
        {
            // Moving down past the last row wraps back to row 0.
            if(_currentIndex >= _maxMenuIndex)
            {
                _currentIndex = 0;
            }

            else
            {
                _currentIndex += 1;
            }

            RefreshSelectorPosition();
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
        }

        else if (Input.GetKeyDown(KeyCode.Q))
        {
            switch (_currentIndex)
            {
                // Row 0 toggles gender on either Q or E. Female resets beardIndex to the last
                // entry and sets _maxMenuIndex to 3, so row 4 cannot be reached. Returning to male
                // makes row 4 reachable again but keeps the current beard.
                case 0:
                    if (genderIndex == 0)
                    {
                        genderIndex = 1;
                        _gender.sprite = femaleGender;
                        beardIndex = _availableBeards.Count - 1;
                        _buttonGender.color = _femaleColor;
                        _buttonBeard.color = _noBeardButtonColor;
                        RefreshSprites();
                        _maxMenuIndex = 3;
                    }
                    else
                    {
                        genderIndex = 0;
                        _gender.sprite = maleGender;
                        _buttonGender.color = _maleColor;
                        _buttonBeard.color = _beardButtonColor;
                        _maxMenuIndex = 4;
                    }
                    break;
                case 1:
                    // Q steps backward and wraps from 0 to the last entry, so with four heads,
                    // index 0 becomes 3.
                    if (headIndex == 0)
                    {
                        headIndex = _availableHeads.Count - 1;
                        RefreshSprites();
                    }
                    else
                    {
                        headIndex--;
                        RefreshSprites();
                    }
                    break;
                case 2:
                    if (hairIndex == 0)
                    {
                        hairIndex = _availableHairs.Count - 1;
                        RefreshSprites();
                    }
                    else
                    {
                        hairIndex--;
                        RefreshSprites();
                    }
                    break;
                case 3:
                    if (colorIndex == 0)
                    {
                        colorIndex = _availableColors.Count - 1;
                        RefreshSprites();
                    }
                    else
                    {
                        colorIndex--;
                        RefreshSprites();
                    }
                    break;
                case 4:
                    if (beardIndex == 0)
                    {
                        beardIndex = _availableBeards.Count - 1;
                        RefreshSprites();
                    }
                    else
                    {
                        beardIndex--;
                        RefreshSprites();
                    }
                    break;
            }
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
        }

        else if (Input.GetKeyDown(KeyCode.E))
        {
            switch (_currentIndex)
            {
                case 0:
                    if (genderIndex == 0)
                    {
                        genderIndex = 1;
                        _gender.sprite = femaleGender;
                        beardIndex = _availableBeards.Count - 1;
                        RefreshSprites();
                        _buttonGender.color = _femaleColor;
                        _buttonBeard.color = _noBeardButtonColor;
                        _maxMenuIndex = 3;
                    }
                    else
                    {
                        genderIndex = 0;
                        _gender.sprite = maleGender;
                        _buttonGender.color = _maleColor;
                        _buttonBeard.color = _beardButtonColor;
                        _maxMenuIndex = 4;
                    }
                    break;
                case 1:
                    // E steps forward and wraps from the last entry to 0, so with four heads,
                    // index 3 becomes 0.
                    if (headIndex == _availableHeads.Count - 1)
                    {
                        headIndex = 0;
                        RefreshSprites();
                    }
                    else
                    {
                        headIndex++;
                        RefreshSprites();
                    }
                    break;
                case 2:
                    if (hairIndex == _availableHairs.Count - 1)
                    {
                        hairIndex = 0;
                        RefreshSprites();
                    }
                    else
                    {
                        hairIndex++;
                        RefreshSprites();
                    }
                    break;
                case 3:
                    if (colorIndex == _availableColors.Count - 1)
                    {
                        colorIndex = 0;
                        RefreshSprites();
                    }
                    else
                    {
                        colorIndex++;
                        RefreshSprites();
                    }
                    break;
                case 4:
                    if (beardIndex == _availableBeards.Count - 1)
                    {
                        beardIndex = 0;
                        RefreshSprites();
                    }
                    else
                    {
                        beardIndex++;
                        RefreshSprites();
                    }
                    break;
            }
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorMove, 1);
        }

        // Checked after the other keys in the same frame. The character is saved before the fade
        // and the load begin, and _completed makes any later press do nothing.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuSelectorSelect, 1);
            _completed = true;
            SaverLoader.Instance.SaveCharacterBySerialization();
            SoundManager.Instance._musicSource.Stop();
            FadeManager.Instance.StartFadeInAnimation();
            SaverLoader.Instance.firstTime = true;
            StartCoroutine(LoadAsync(2));
        }
    }

    /// <summary>
    /// Starts loading the scene by build index and yields once per frame until the operation
    /// reports done; nothing is done with the result.
    /// </summary>
    IEnumerator LoadAsync(int SceneIndex)
    {

        AsyncOperation operation = SceneManager.LoadSceneAsync(SceneIndex);

        while(operation.isDone == false)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Each list must hold an entry at its current index. The chosen color tints hair and beard
    /// together.
    /// </summary>
    private void RefreshSprites()
    {
        _head.sprite = _availableHeads[headIndex];
        _hair.sprite = _availableHairs[hairIndex];
        _beard.sprite = _availableBeards[beardIndex];
        _hair.color = _availableColors[colorIndex];
        _beard.color = _availableColors[colorIndex];
    }

    /// <summary>
    /// _selectorPositions needs one position per reachable row, five while the beard row is
    /// available.
    /// </summary>
    private void RefreshSelectorPosition()
    {
        _selector.transform.position = _selectorPositions[_currentIndex];
    }
}
