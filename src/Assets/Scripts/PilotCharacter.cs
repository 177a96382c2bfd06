/*
 * Holds one pilot's looks, identity, stats and traits as public fields and pushes appearance
 * changes to four SpriteRenderers. SetAppearanceSprites only stores sprites; the hair, head,
 * colour and clothes setters also write to the renderers. RollRandomTrait asks
 * PilotGenerator.Instance for new traits, so that singleton must exist before it is called.
 */
using System.Collections.Generic;
using UnityEngine;

//This class will contain relevant information about the pilot - apperance sprites, traits, personalities, etc. If a pilot dies or has something to do with its apperance, everything regarding it will be applied to this classes or calls it.
[System.Serializable]
public class PilotCharacter : MonoBehaviour
{
    public Country _nationality;
    public Sprite _face;
    public Sprite _eyes;
    public Sprite _mouth;
    public Sprite _eyebrows;
    public Sprite _hair;
    public Sprite _beard;
    public Color _hairColor;
    public Color _clothesColor;
    public string _pilotName;
    public string _pilotDescription;
    public char _gender;
    public SpriteRenderer _clothesRenderer;
    public SpriteRenderer _headRenderer;
    public SpriteRenderer _hairRenderer;
    public SpriteRenderer _beardRenderer;
    public int _successfulMissions;
    public List<Trait> _pilotTraits;
    public List<Trait> _goodTraits;
    public List<Trait> _badTraits;
    public Hairstyle _hairStyle;
    public Hairstyle _beardStyle;
    public string _personality;
    public int _speed;
    public int _damage;
    public int _accuracy;
    public int _luck;
    public int _special;
    public bool _died;

    public void RollRandomTrait()
    {
        // Range excludes the upper bound, so rnd is 0 to _successfulMissions, and a trait is
        // attempted with chance n/(n+1): never with 0 missions, 1/2 with 1 mission, 3/4 with 3.
        int rnd = Random.Range(0,_successfulMissions+1); // More experience = more likely to get traits
        int isBadOrGood = Random.Range(0,2);
        if(rnd > 0) //Check if the pilot has a successful rate to get traits
        {
            if(isBadOrGood == 0)
            {
                // A trait is added only while there are at most 2, so this method stops at 3. Each
                // new trait goes into _pilotTraits and into the good or bad list, which must be
                // non-null.
                if(_pilotTraits.Count <= 2)
                {
                    Trait gotTrait = PilotGenerator.Instance.GetRandomGoodTrait(_pilotTraits);
                    _pilotTraits.Add(gotTrait);
                    _goodTraits.Add(gotTrait);
                }
            }
            else
            {
                if(_pilotTraits.Count <= 2)
                {
                    Trait gotTrait = PilotGenerator.Instance.GetRandomBadTrait(_pilotTraits);
                    _pilotTraits.Add(gotTrait);
                    _badTraits.Add(gotTrait);
                }
            }
        }
    }

    public void SetAppearanceSprites(Sprite face, Sprite eyes, Sprite mouth, Sprite eyebrows)
    {
        _face = face;
        _eyes = eyes;
        _mouth = mouth;
        _eyebrows = eyebrows;
    }

    /// <summary>
    /// hair must not be null. The full-size sprite is stored, and the small one is what the
    /// renderer displays. A null beard clears both beard fields.
    /// </summary>
    public void SetHairSprites(Hairstyle hair, Hairstyle beard)
    {
        _hairStyle = hair;
        _beardStyle = beard;
        _hair = hair._hairstyle;
        _hairRenderer.sprite = hair._smallHairstyle;
        if(hair._smallHairstyle == null)
        {
            _hairRenderer.sprite = null;
        }
        if(beard != null)
        {
            _beard = beard._hairstyle;
            _beardRenderer.sprite = beard._smallHairstyle;
        }
        else
        {
            _beard = null;
            _beardRenderer.sprite = null;
        }
    }

    public void SetSmallHead(Sprite smallFace)
    {
        _headRenderer.sprite = smallFace;
    }

    /// <summary>
    /// The hair renderer gets helmetColor while the beard gets hairColor, which is the value kept
    /// in _hairColor.
    /// </summary>
    public void SetHairColors(Color hairColor, Color helmetColor)
    {
        _hairColor = hairColor;
        _hairRenderer.color = helmetColor;
        _beardRenderer.color = hairColor;
    }

    public void SetClothesColors(Color clothesColor)
    {
        _clothesColor = clothesColor;
        _clothesRenderer.color = clothesColor;
    }
}
