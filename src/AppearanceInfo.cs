/*
 * Holds the head, hair, beard and color choices plus the renderers for a character, kept as a
 * single instance. In Start it asks SaverLoader to load the saved character.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AppearanceInfo : MonoBehaviour
{

    public List<Sprite> _availableHeads;
    public List<Sprite> _availableHairs;
    public List<Sprite> _availableBeards;
    public List<Color> _availableColors;
    public SpriteRenderer _head;
    public SpriteRenderer _hair;
    public SpriteRenderer _beard;

    private static AppearanceInfo _instance;
    public static AppearanceInfo Instance { get { return _instance; } }

    /// <summary>
    /// A second copy destroys its own GameObject, so Instance keeps the first one.
    /// </summary>
    private void Awake()
    {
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
        SaverLoader.Instance.LoadCharacterByDeserialization();
    }
}
