/*
 * One pilot's row in the aftermath menu. AftermathMenu sets the name and indicators directly,
 * draws the portrait with AddPilotAppearance and writes scrap gains with UpdateScrapsAdded.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class AftermathPilotStatus : MonoBehaviour
{
    public TextMeshPro _pilotName;
    public List<TextMeshPro> _scrapsAdded;
    [SerializeField]
    private SpriteRenderer _flag;
    [SerializeField]
    private SpriteRenderer _gender;
    [SerializeField]
    private SpriteRenderer _face;
    [SerializeField]
    private SpriteRenderer _eyes;
    [SerializeField]
    private SpriteRenderer _eyebrows;
    [SerializeField]
    private SpriteRenderer _mouth;
    [SerializeField]
    private SpriteRenderer _hair;
    [SerializeField]
    private SpriteRenderer _beard;
    [SerializeField]
    private SpriteRenderer _clothes;
    [SerializeField]
    private Sprite _maleGender;
    [SerializeField]
    private Sprite _femaleGender;
    public GameObject _deadIndicator;
    public GameObject _levelUpIndicator;

    /// <summary>
    /// Gender 'm' picks the male icon, and any other character picks the female one. The hair color
    /// tints hair, eyebrows and beard alike, and clothes get their own color. Face, eyes and mouth
    /// keep their sprite colors.
    /// </summary>
    public void AddPilotAppearance(Sprite flag, //Bandeira do país
        char gender,
        Sprite face, //Rosto base
        Sprite eyes,//Olhos
        Sprite eyebrows, //Sobrancelhas
        Sprite mouth, //Boca
        Sprite hair,//Cabelo
        Sprite beard,//Barba
        Color hairColor,
        Color clothesColor)
    {
        _flag.sprite = flag;
        if (gender == 'm')
        {
            _gender.sprite = _maleGender;
        }
        else
        {
            _gender.sprite = _femaleGender;
        }
        _face.sprite = face; 
        _eyes.sprite = eyes;
        _eyebrows.sprite = eyebrows; 
        _mouth.sprite = mouth;
        _hair.sprite = hair;
        _beard.sprite = beard;
        _hair.color = hairColor;
        _eyebrows.color = hairColor;
        _beard.color = hairColor;
        _clothes.color = clothesColor;
    }

    /// <summary>
    /// Writes one value per label with a plus sign, so 2 shows as "+2" and 0 as "+0". scrapsToAdd
    /// needs at least as many entries as _scrapsAdded.
    /// </summary>
    public void UpdateScrapsAdded(List<int> scrapsToAdd)
    {
        for (int i = 0; i < _scrapsAdded.Count; i++)
        {
            _scrapsAdded[i].text = "+" + scrapsToAdd[i].ToString();
        }

    }
}
