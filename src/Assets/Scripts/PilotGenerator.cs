/*
 * Builds random pilots. GetFullPilot overwrites a PilotCharacter with a uniformly chosen country,
 * a personality, a gender, a first name and a surname whose origins are weighted by the country's
 * region, a face group weighted per surname, hair, clothes color and at most one trait. The chosen
 * gender lives in the shared _gender field, which SetAppearance and SetHair read, so it must be
 * set before the surname step. Start fills the good and bad trait pools from the single trait
 * fields. GenerateTraits writes into the reusable _selectedTraits list, which is then copied into
 * the pilot's own lists. One instance is kept through Instance, and all name strings come from
 * CharacterNameData.Instance by origin code.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scene component holding every pool the generator draws from. Lists are indexed with
/// Random.Range(0, Count), so any list a branch reaches must hold at least one entry: with Count 0
/// the range returns 0 and the index throws.
/// </summary>
public class PilotGenerator : MonoBehaviour
{
    //APPEARANCE SHOULD ALSO BE ACHIEVED THROUGH GETTING A CORRESPONDING CHANCE FOR EACH TYPE DEPENDING ON THE COUNTRY WHERE THE CHARACTER COMES FROM

    private static PilotGenerator _instance;

    /// <summary>
    /// Country pool for GetFullPilot, drawn uniformly. Each Country's _countryRegion selects the
    /// name and appearance weights below, and regions without a case fall to the default branches.
    /// </summary>
    [SerializeField] public List<Country> _countriesAvailable;

    /// <summary>
    /// Per-pilot scratch state: GetFullPilot writes it before building surname and appearance, and
    /// SetAppearance and SetHair branch on it instead of taking gender as a parameter.
    /// </summary>
    [SerializeField] private char _gender; //m for male; f for female

    [Header("POSSIBLE TRAITS")]
    [SerializeField] private List<Trait> _selectedTraits;

    /// <summary>
    /// Pool of good traits. Start appends the eight good trait fields after whatever the Inspector
    /// put here, so an entry set in both places appears twice and is drawn twice as often.
    /// </summary>
    [SerializeField] private List<Trait> _goodTraits;
    /// <summary>
    /// Pool of bad traits, filled the same way with the seven bad trait fields.
    /// </summary>
    [SerializeField] private List<Trait> _badTraits;

    [SerializeField] public List<Trait> _allTraits;

    /// <summary>
    /// The speed and weight pairs, with lucky and unlucky, are what GetRandomBadTrait tests against
    /// each other by comparing against these fields.
    /// </summary>
    [SerializeField] private Trait _goodHighSpeed, _badHighSpeed;
    [SerializeField] private Trait _goodSlowSpeed, _badSlowSpeed;

    /// <summary>
    /// The damage and accuracy pairs only feed the pools; GetRandomBadTrait does not test them
    /// against each other.
    /// </summary>
    [SerializeField] private Trait _goodHighDamage, _badLowDamage;

    [SerializeField] private Trait _goodHighAccuracy, _badLowAccuracy;

    [SerializeField] private Trait _goodHighWeight, _badHighWeight;
    [SerializeField] private Trait _goodLowWeight, _badLowWeight;

    [SerializeField] private Trait _lucky, _unlucky;

    /// <summary>
    /// Goes only into the good pool and has no bad counterpart.
    /// </summary>
    [SerializeField] private Trait _scrapsCollector;

    [SerializeField] private Trait _nullTrait;

    [Space(10f)]
    [Header("APPEARANCE SETTINGS")]
    [SerializeField] private Sprite _clothes;

    /// <summary>
    /// Drawn once per pilot for SetClothesColors and again, separately, as the second helmet color
    /// in SetHair, so a helmet's second color need not match the clothes.
    /// </summary>
    [SerializeField] private List<Color> _clothesColors;
    /// <summary>
    /// _hairColors serves non-afro men and all women; _hairColorsDark serves afro hair and the
    /// first color of every helmet.
    /// </summary>
    [SerializeField] private List<Color> _hairColors, _hairColorsDark;

    /// <summary>
    /// SetAppearance indexes this by group: 0 Caucasian and fallback, 1 Arab, 2 African, 3 Asian, 4
    /// Brown, so it needs at least five entries in that order.
    /// </summary>
    [SerializeField] private List<Sprite> _headSmall;
    [SerializeField] public List<Hairstyle> _allHairstylesAndBeards;
    /// <summary>
    /// Chosen in one of every six SetHair calls, for either gender and any face group.
    /// </summary>
    [SerializeField] private List<Hairstyle> _helmets;
    [SerializeField] public List<Sprite> _allAppearances;

    [Space(10f)]
    [Header("MALE SETTINGS")]
    [SerializeField] private List<Hairstyle> _maleHair;
    /// <summary>
    /// Used instead of _maleHair only when SetAppearance lands in the African band.
    /// </summary>
    [SerializeField] private List<Hairstyle> _maleHairAfro;
    /// <summary>
    /// Entry 0 fills the second hair slot for every helmet, every woman and two in three non-helmet
    /// men; the remaining third of men get a uniform pick from the whole list, which can again be
    /// entry 0.
    /// </summary>
    [SerializeField] private List<Hairstyle> _maleBeard;

    /// <summary>
    /// One eyebrow list per gender, shared by every face group of that gender.
    /// </summary>
    [SerializeField] private List<Sprite> _maleEyebrows;

    /// <summary>
    /// Face, mouth and eyes are drawn from their own lists independently, so any combination within
    /// a group can occur.
    /// </summary>
    [SerializeField] private List<Sprite> _maleCaucasianFace;
    [SerializeField] private List<Sprite> _maleCaucasianMouth;
    [SerializeField] private List<Sprite> _maleCaucasianEyes;

    [SerializeField] private List<Sprite> _maleAsianFace;
    [SerializeField] private List<Sprite> _maleAsianMouth;
    [SerializeField] private List<Sprite> _maleAsianEyes;

    [SerializeField] private List<Sprite> _maleBrownFace;
    [SerializeField] private List<Sprite> _maleBrownMouth;
    [SerializeField] private List<Sprite> _maleBrownEyes;

    [SerializeField] private List<Sprite> _maleArabFace;
    [SerializeField] private List<Sprite> _maleArabMouth;
    [SerializeField] private List<Sprite> _maleArabEyes;

    [SerializeField] private List<Sprite> _maleAfricanFace;
    [SerializeField] private List<Sprite> _maleAfricanMouth;
    [SerializeField] private List<Sprite> _maleAfricanEyes;

    [Space(10f)]
    [Header("FEMALE SETTINGS")]
    [SerializeField] private List<Hairstyle> _femaleHair;

    [SerializeField] private List<Sprite> _femaleEyebrows;

    /// <summary>
    /// Female groups mirror the male ones and map to the same _headSmall index per group.
    /// </summary>
    [SerializeField] private List<Sprite> _femaleCaucasianFace;
    [SerializeField] private List<Sprite> _femaleCaucasianMouth;
    [SerializeField] private List<Sprite> _femaleCaucasianEyes;

    [SerializeField] private List<Sprite> _femaleAsianFace;
    [SerializeField] private List<Sprite> _femaleAsianMouth;
    [SerializeField] private List<Sprite> _femaleAsianEyes;

    [SerializeField] private List<Sprite> _femaleBrownFace;
    [SerializeField] private List<Sprite> _femaleBrownMouth;
    [SerializeField] private List<Sprite> _femaleBrownEyes;

    [SerializeField] private List<Sprite> _femaleArabFace;
    [SerializeField] private List<Sprite> _femaleArabMouth;
    [SerializeField] private List<Sprite> _femaleArabEyes;

    [SerializeField] private List<Sprite> _femaleAfricanFace;
    [SerializeField] private List<Sprite> _femaleAfricanMouth;
    [SerializeField] private List<Sprite> _femaleAfricanEyes;

    //Public Properties
    public static PilotGenerator Instance
    {
        // Returns null until some PilotGenerator's Awake has run, so lookups made before that see
        // no generator.
        get
        {
            return _instance;
        }
    }

    private void Awake()
    {
        // A second generator destroys its whole GameObject, along with any other components on it,
        // and returns before it can replace the kept instance.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        _instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Appends to the Inspector lists rather than replacing them. These entries only exist in
        // the pools once this Start has run, so GetFullPilot called earlier draws only from what
        // the Inspector set.
        _goodTraits.Add (_goodHighAccuracy);
        _goodTraits.Add (_goodHighDamage);
        _goodTraits.Add (_goodHighSpeed);
        _goodTraits.Add (_goodHighWeight);
        _goodTraits.Add (_goodLowWeight);
        _goodTraits.Add (_goodSlowSpeed);
        _goodTraits.Add (_lucky);
        _goodTraits.Add (_scrapsCollector);

        _badTraits.Add(_badLowAccuracy);
        _badTraits.Add(_badLowDamage);
        _badTraits.Add(_badHighSpeed);
        _badTraits.Add(_badHighWeight);
        _badTraits.Add(_badLowWeight);
        _badTraits.Add(_badSlowSpeed);
        _badTraits.Add(_unlucky);
    }

    private string ReturnPersonality()
    {
        // Random.Range with int arguments excludes the upper bound, so this yields 0 to 5 and each
        // of the six personalities has a one-in-six chance.
        int pickPersonality = Random.Range(0, 6);
        string personality = "";

        switch(pickPersonality)
        {
            case 0:
                personality = "happy";
                break;
            case 1:
                personality = "sad";
                break;
            case 2:
                personality = "angry";
                break;
            case 3:
                personality = "hero";
                break;
            case 4:
                personality = "fearful";
                break;
            case 5:
                personality = "neutral";
                break;
            default:
                personality = "neutral";
                break;
        }

        return personality;
    }

    /// <summary>
    /// Overwrites every generated field of an existing PilotCharacter in place, including resetting
    /// the death flag and mission count, so one object can be regenerated.
    /// </summary>
    public void GetFullPilot(PilotCharacter _pilotToChange)
    {
        _pilotToChange._died = false;
        _pilotToChange._successfulMissions = 0;

        // Needs a non-empty _countriesAvailable, since index 0 of an empty list throws.
        int randCountry = Random.Range(0, _countriesAvailable.Count);
        Country tempCountry = _countriesAvailable[randCountry];

        _pilotToChange._personality = ReturnPersonality();
        
        // Even split: 0 becomes 'm', 1 becomes 'f'. The result goes into the shared _gender field,
        // which must be set before the surname call below because that call builds the appearance
        // from it.
        int gender = Random.Range(0, 2);
        if(gender == 0)
        {
            _gender = 'm';
        }
        else
        {
            _gender = 'f';
        }

        string pilotName = null;
        string pilotLastName = null;
        string pilotDescription = null;

        // Two independent rolls in 0 to 99. The first drives the first-name origin and the second
        // the surname origin and appearance, so an America pilot can get a Spanish first name with
        // an English surname and a face weighted for the English surname.
        int randChance1 = Random.Range(0, 100);
        int randChance2 = Random.Range(0, 100);

        // Both branches call the same surname method; only the first-name table differs by gender.
        if(_gender == 'm')
        {
            pilotName = ReturnMaleNameByCountry(tempCountry, randChance1);
            pilotLastName = ReturnLastNameAndSetAppearanceByCountry(_pilotToChange, tempCountry, randChance2);
        }
        else if(_gender == 'f')
        {
            pilotName = ReturnFemaleNameByCountry(tempCountry, randChance1);
            pilotLastName = ReturnLastNameAndSetAppearanceByCountry(_pilotToChange, tempCountry, randChance2);
        }

        pilotDescription = DescriptionGenerator.Instance.ReturnDescription();

        // First name and surname joined by one space.
        _pilotToChange._pilotName = pilotName + " " + pilotLastName;

        _pilotToChange._pilotDescription = pilotDescription;

        _pilotToChange._nationality = tempCountry;

        _pilotToChange._gender = _gender;

        // Set after the appearance step and drawn separately from any helmet color SetHair chose.
        _pilotToChange.SetClothesColors(_clothesColors[Random.Range(0, _clothesColors.Count)]);

        // Must run before the copy below, since it refills _selectedTraits.
        GenerateTraits();

        // Cleared first so regenerating a pilot replaces its traits instead of adding to them.
        _pilotToChange._goodTraits.Clear();
        _pilotToChange._badTraits.Clear();
        _pilotToChange._pilotTraits.Clear();

        for (int i = 0; i < _selectedTraits.Count; i++)
        {
            // Sorting goes by the trait's own _attributeToChange._goodTrait flag, not by the pool
            // it was drawn from.
            if (_selectedTraits[i]._attributeToChange._goodTrait == true)
            {
                _pilotToChange._goodTraits.Add(_selectedTraits[i]);
            }
            else
            {
                _pilotToChange._badTraits.Add(_selectedTraits[i]);
            }

            // Every selected trait also goes into the combined list, whatever its flag.
            _pilotToChange._pilotTraits.Add(_selectedTraits[i]);
        }
    }

    private void GenerateTraits()
    {
        // With the list emptied, the duplicate and pair checks in the pickers see Count 0 and are
        // skipped, so the draw is a plain uniform pick.
        _selectedTraits.Clear();

        // 0 adds one good trait, 1 adds one bad trait, 2 adds nothing. Each outcome has a
        // one-in-three chance, and a pilot ends with at most one trait.
        int randGoodBad = Random.Range(0, 3);
        if (randGoodBad == 0)
        {
            _selectedTraits.Add(GetRandomGoodTrait(_selectedTraits));
        }
        else if (randGoodBad == 1)
        {
            _selectedTraits.Add(GetRandomBadTrait(_selectedTraits));
        }
    }

    /// <summary>
    /// Draws uniformly from _goodTraits and redraws by recursion while the draw is already in
    /// comparison. The recursion ends only when a draw is absent from comparison, so comparison
    /// must leave at least one pool entry free.
    /// </summary>
    public Trait GetRandomGoodTrait(List<Trait> comparison)
    {
        Trait tempTrait = _goodTraits[Random.Range(0, _goodTraits.Count)];

        //check for duplicates
        if (comparison.Count > 0)
        {
            for (int i = 0; i < comparison.Count; i++)
            {
                // A hit replaces the draw with a full recursive pick, which itself checks every
                // entry; the loop then keeps testing the new draw against the remaining entries.
                if (comparison[i] == tempTrait)
                {
                    tempTrait = GetRandomGoodTrait(comparison);
                }
            }
        }

        return tempTrait;
    }

    /// <summary>
    /// Same draw-and-redraw scheme over _badTraits, plus a second pass that rejects a bad trait
    /// whose good opposite is already in comparison.
    /// </summary>
    public Trait GetRandomBadTrait(List<Trait> comparison)
    {
        Trait tempTrait = _badTraits[Random.Range(0, _badTraits.Count)];

        //check for duplicates
        if (comparison.Count > 0)
        {
            for (int i = 0; i < comparison.Count; i++)
            {
                if (comparison[i] == tempTrait)
                {
                    tempTrait = GetRandomBadTrait(comparison);
                }
            }

            //check for too similar traits
            for (int j = 0; j < comparison.Count; j++)
            {
                // Rejected pairs are high speed, high weight, slow speed, low weight, and lucky
                // against unlucky. Each rejection is a fresh recursive pick that repeats both the
                // duplicate check and this pass. Example: comparison holds _lucky and the draw is
                // _unlucky, so another bad trait is drawn.
                if (comparison[j] == _goodHighSpeed && tempTrait == _badHighSpeed)
                {
                    tempTrait = GetRandomBadTrait(comparison);
                }
                if (comparison[j] == _goodHighWeight && tempTrait == _badHighWeight)
                {
                    tempTrait = GetRandomBadTrait(comparison);
                }
                if (comparison[j] == _goodSlowSpeed && tempTrait == _badSlowSpeed)
                {
                    tempTrait = GetRandomBadTrait(comparison);
                }
                if (comparison[j] == _goodLowWeight && tempTrait == _badLowWeight)
                {
                    tempTrait = GetRandomBadTrait(comparison);
                }
                if (comparison[j] == _lucky && tempTrait == _unlucky)
                {
                    tempTrait = GetRandomBadTrait(comparison);
                }
            }
        }

        return tempTrait;
    }

    /// <summary>
    /// Rolls 0 to 99 once and compares it with five cumulative thresholds in order. Below
    /// caucChance gives Caucasian, each later band runs from the previous threshold up to its own,
    /// and a roll outside every band falls back to Caucasian. The first test that holds wins.
    /// </summary>
    private void SetAppearance(PilotCharacter pilot, int caucChance, int asianChance, int brownChance, int arabChance, int africanChance)
    {
        int randSurnameChanceOnSprite = Random.Range(0, 100);

        if(_gender == 'm')
        {
            // Example: with (25, 35, 55, 75, 100), a roll of 40 fails < 25, then meets >= 25 but
            // not < 35, then meets >= 35 and < 55, so the Brown group is used.
            if (randSurnameChanceOnSprite < caucChance)
            {
                // Each feature indexes its own list, so every list of the chosen group must be
                // non-empty.
                pilot.SetAppearanceSprites(_maleCaucasianFace[Random.Range(0, _maleCaucasianFace.Count)],
                    _maleCaucasianEyes[Random.Range(0, _maleCaucasianEyes.Count)],
                    _maleCaucasianMouth[Random.Range(0, _maleCaucasianMouth.Count)],
                    _maleEyebrows[Random.Range(0, _maleEyebrows.Count)]);

                // false keeps the regular hair lists; only the African band passes true.
                SetHair(pilot, false);

                // The head index has to match the face group, following the _headSmall order.
                pilot.SetSmallHead(_headSmall[0]);
            }
            else if(randSurnameChanceOnSprite >= caucChance && randSurnameChanceOnSprite < asianChance)
            {
                // A -1 empties a band. With (-1, 100, -1, -1, -1), no roll is below -1, but every
                // roll is >= -1 and < 100, so the pilot is always Asian.
                pilot.SetAppearanceSprites(_maleAsianFace[Random.Range(0, _maleAsianFace.Count)],
                    _maleAsianEyes[Random.Range(0, _maleAsianEyes.Count)],
                    _maleAsianMouth[Random.Range(0, _maleAsianMouth.Count)],
                    _maleEyebrows[Random.Range(0, _maleEyebrows.Count)]);

                SetHair(pilot, false);

                pilot.SetSmallHead(_headSmall[3]);
            }
            else if(randSurnameChanceOnSprite >= asianChance && randSurnameChanceOnSprite < brownChance)
            {
                pilot.SetAppearanceSprites(_maleBrownFace[Random.Range(0, _maleBrownFace.Count)],
                    _maleBrownEyes[Random.Range(0, _maleBrownEyes.Count)],
                    _maleBrownMouth[Random.Range(0, _maleBrownMouth.Count)],
                    _maleEyebrows[Random.Range(0, _maleEyebrows.Count)]);

                SetHair(pilot, false);

                pilot.SetSmallHead(_headSmall[4]);
            }
            else if(randSurnameChanceOnSprite >= brownChance && randSurnameChanceOnSprite < arabChance)
            {
                // Because this band opens at brownChance, a -1 there widens it. With (15, -1, -1,
                // 100, -1), rolls 0 to 14 are Caucasian, the Asian and Brown bands are empty, and
                // 15 to 99 land here as Arab.
                pilot.SetAppearanceSprites(_maleArabFace[Random.Range(0, _maleArabFace.Count)],
                    _maleArabEyes[Random.Range(0, _maleArabEyes.Count)],
                    _maleArabMouth[Random.Range(0, _maleArabMouth.Count)],
                    _maleEyebrows[Random.Range(0, _maleEyebrows.Count)]);

                SetHair(pilot, false);

                pilot.SetSmallHead(_headSmall[1]);
            }
            else if (randSurnameChanceOnSprite >= arabChance && randSurnameChanceOnSprite < africanChance)
            {
                pilot.SetAppearanceSprites(_maleAfricanFace[Random.Range(0, _maleAfricanFace.Count)],
                    _maleAfricanEyes[Random.Range(0, _maleAfricanEyes.Count)],
                    _maleAfricanMouth[Random.Range(0, _maleAfricanMouth.Count)],
                    _maleEyebrows[Random.Range(0, _maleEyebrows.Count)]);

                // For men this switches to afro hair and the dark palette; SetHair ignores the
                // flag for women.
                SetHair(pilot, true);

                pilot.SetSmallHead(_headSmall[2]);
            }
            else
            {
                // A roll lands here only when it is at or above caucChance and outside every band.
                // An example is thresholds that stop short of 100, such as (10, 20, 30, 40, 50)
                // with rolls 50 to 99.
                pilot.SetAppearanceSprites(_maleCaucasianFace[Random.Range(0, _maleCaucasianFace.Count)],
                    _maleCaucasianEyes[Random.Range(0, _maleCaucasianEyes.Count)],
                    _maleCaucasianMouth[Random.Range(0, _maleCaucasianMouth.Count)],
                    _maleEyebrows[Random.Range(0, _maleEyebrows.Count)]);

                SetHair(pilot, false);

                pilot.SetSmallHead(_headSmall[0]);
            }
        }
        else if(_gender == 'f')
        {
            // Same bands and head indices as the male branch, with the female sprite lists.
            if (randSurnameChanceOnSprite < caucChance)
            {
                pilot.SetAppearanceSprites(_femaleCaucasianFace[Random.Range(0, _femaleCaucasianFace.Count)],
                    _femaleCaucasianEyes[Random.Range(0, _femaleCaucasianEyes.Count)],
                    _femaleCaucasianMouth[Random.Range(0, _femaleCaucasianMouth.Count)],
                    _femaleEyebrows[Random.Range(0, _femaleEyebrows.Count)]);

                SetHair(pilot, false);

                pilot.SetSmallHead(_headSmall[0]);
            }
            else if (randSurnameChanceOnSprite >= caucChance && randSurnameChanceOnSprite < asianChance)
            {
                pilot.SetAppearanceSprites(_femaleAsianFace[Random.Range(0, _femaleAsianFace.Count)],
                    _femaleAsianEyes[Random.Range(0, _femaleAsianEyes.Count)],
                    _femaleAsianMouth[Random.Range(0, _femaleAsianMouth.Count)],
                    _femaleEyebrows[Random.Range(0, _femaleEyebrows.Count)]);

                SetHair(pilot, false);

                pilot.SetSmallHead(_headSmall[3]);
            }
            else if (randSurnameChanceOnSprite >= asianChance && randSurnameChanceOnSprite < brownChance)
            {
                pilot.SetAppearanceSprites(_femaleBrownFace[Random.Range(0, _femaleBrownFace.Count)],
                    _femaleBrownEyes[Random.Range(0, _femaleBrownEyes.Count)],
                    _femaleBrownMouth[Random.Range(0, _femaleBrownMouth.Count)],
                    _femaleEyebrows[Random.Range(0, _femaleEyebrows.Count)]);

                SetHair(pilot, false);

                pilot.SetSmallHead(_headSmall[4]);
            }
            else if (randSurnameChanceOnSprite >= brownChance && randSurnameChanceOnSprite < arabChance)
            {
                pilot.SetAppearanceSprites(_femaleArabFace[Random.Range(0, _femaleArabFace.Count)],
                    _femaleArabEyes[Random.Range(0, _femaleArabEyes.Count)],
                    _femaleArabMouth[Random.Range(0, _femaleArabMouth.Count)],
                    _femaleEyebrows[Random.Range(0, _femaleEyebrows.Count)]);

                SetHair(pilot, false);

                pilot.SetSmallHead(_headSmall[1]);
            }
            else if (randSurnameChanceOnSprite >= arabChance && randSurnameChanceOnSprite < africanChance)
            {
                pilot.SetAppearanceSprites(_femaleAfricanFace[Random.Range(0, _femaleAfricanFace.Count)],
                    _femaleAfricanEyes[Random.Range(0, _femaleAfricanEyes.Count)],
                    _femaleAfricanMouth[Random.Range(0, _femaleAfricanMouth.Count)],
                    _femaleEyebrows[Random.Range(0, _femaleEyebrows.Count)]);

                SetHair(pilot, true);

                pilot.SetSmallHead(_headSmall[2]);
            }
            else
            {
                pilot.SetAppearanceSprites(_femaleCaucasianFace[Random.Range(0, _femaleCaucasianFace.Count)],
                    _femaleCaucasianEyes[Random.Range(0, _femaleCaucasianEyes.Count)],
                    _femaleCaucasianMouth[Random.Range(0, _femaleCaucasianMouth.Count)],
                    _femaleEyebrows[Random.Range(0, _femaleEyebrows.Count)]);

                SetHair(pilot, false);

                pilot.SetSmallHead(_headSmall[0]);
            }
        }
    }
    
    /// <summary>
    /// One roll in six gives a helmet regardless of gender or afro. Otherwise gender decides, and
    /// for men a second six-way roll picks whether the beard slot gets entry 0 or a random entry.
    /// </summary>
    private void SetHair(PilotCharacter pilot, bool afro)
    {
        int pickHelmet = Random.Range(0, 6);

        if (pickHelmet < 1)
        {
            //means helmet should be added 16 percent of the time
            pilot.SetHairSprites(_helmets[Random.Range(0, _helmets.Count)], _maleBeard[0]);
            // Helmets take a dark color for the first slot and a clothes color for the second,
            // each drawn separately. The other branches pass one hair color to both slots.
            pilot.SetHairColors(_hairColorsDark[Random.Range(0, _hairColorsDark.Count)],
                _clothesColors[Random.Range(0, _clothesColors.Count)]);
        }
        else
        {
            if (_gender == 'm')
            {
                if (afro == false)
                {
                    // Values 0 to 3 out of 0 to 5 make four in six, so two thirds of these men get
                    // _maleBeard[0] and the rest a uniform pick from the whole list.
                    if(Random.Range(0, 6) < 4)
                    {
                        pilot.SetHairSprites(_maleHair[Random.Range(0, _maleHair.Count)], _maleBeard[0]);
                        Color hairColor = _hairColors[Random.Range(0, _hairColors.Count)];
                        // Passing one color twice keeps hair and beard matched outside helmets.
                        pilot.SetHairColors(hairColor, hairColor);
                    }
                    else
                    {
                        pilot.SetHairSprites(_maleHair[Random.Range(0, _maleHair.Count)], _maleBeard[Random.Range(0, _maleBeard.Count)]);
                        Color hairColor = _hairColors[Random.Range(0, _hairColors.Count)];
                        pilot.SetHairColors(hairColor, hairColor);
                    }
                    
                }
                else
                {
                    // Same two-in-three split as above, but hair comes from the afro list and the
                    // color from the dark palette.
                    if(Random.Range(0, 6) < 4)
                    {
                        pilot.SetHairSprites(_maleHairAfro[Random.Range(0, _maleHairAfro.Count)], _maleBeard[0]);
                        Color hairColor = _hairColorsDark[Random.Range(0, _hairColorsDark.Count)];
                        pilot.SetHairColors(hairColor, hairColor);
                    }
                    else
                    {
                        pilot.SetHairSprites(_maleHairAfro[Random.Range(0, _maleHairAfro.Count)], _maleBeard[Random.Range(0, _maleBeard.Count)]);
                        Color hairColor = _hairColorsDark[Random.Range(0, _hairColorsDark.Count)];
                        pilot.SetHairColors(hairColor, hairColor);
                    }
                }
            }
            else if(_gender == 'f')
            {
                // Women always take beard entry 0 in the second slot and the regular palette.
                pilot.SetHairSprites(_femaleHair[Random.Range(0, _femaleHair.Count)], _maleBeard[0]);
                Color hairColor = _hairColors[Random.Range(0, _hairColors.Count)];
                pilot.SetHairColors(hairColor, hairColor);
            }
        }
    }

    /// <summary>
    /// Maps the region and a 0 to 99 roll to an origin code for CharacterNameData. Bands are tested
    /// top down, so a repeated lower bound never matters, and an inclusive upper bound makes a band
    /// one roll wider than the gap between its numbers.
    /// </summary>
    private string ReturnMaleNameByCountry(Country tempCountry, int randChance1)
    {
        switch (tempCountry._countryRegion)
        {
            case Region.Brazil:
                // Brazil: PT for 85 rolls, ENG for 15.
                if (randChance1 < 85)
                {
                    //should get male names from Portuguese
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("PT");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ENG");
                }
            // America: ENG 0 to 79 (80 rolls), SPN 80 to 90 inclusive (11 rolls), GER 91 to 99 (9
            // rolls).
            case Region.America:
                if (randChance1 < 80)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ENG");
                }
                else if (randChance1 >= 80 && randChance1 <= 90)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("SPN");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("GER");
                }
            // France: FR 70, SPN 10, ITA 11 (80 to 90), ARAB 9.
            case Region.France:
                if (randChance1 < 70)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("FR");
                }
                else if (randChance1 >= 70 && randChance1 < 80)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("SPN");
                }
                else if (randChance1 >= 80 && randChance1 <= 90)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ITA");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ARAB");
                }
            // Even split between FR and GER.
            case Region.FrenchGerman:
                if (randChance1 < 50)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("FR");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("GER");
                }
            // Nordic: GER 85, RUS 15.
            case Region.Nordic:
                if (randChance1 < 85)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("GER");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("RUS");
                }
            // Single-origin regions ignore the roll.
            case Region.Germanic:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("GER");
            case Region.Italy:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("ITA");
            case Region.Spanish:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("SPN");
            case Region.Greek:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("GRE");
            case Region.Arab:
                // Arab: ARAB 95, ENG 5.
                if (randChance1 < 95)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ARAB");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ENG");
                }
            // African: AFR 65, ENG 11 (65 to 75), ARAB 24.
            case Region.African:
                if (randChance1 < 65)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("AFR");
                }
                else if (randChance1 >= 65 && randChance1 <= 75)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ARAB");
                }
            // Israeli: ISR 65, ENG 31 (65 to 95), ARAB 4.
            case Region.Israeli:
                if (randChance1 < 65)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ISR");
                }
                else if (randChance1 >= 65 && randChance1 <= 95)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ARAB");
                }
            case Region.Japan:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("JAP");
            case Region.China:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("CHI");
            case Region.Korea:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("KOR");
            case Region.English:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("ENG");
            // Asian: ASIA 60, ARAB 10, ENG 11 (70 to 80), TUR 19.
            case Region.Asian:
                if (randChance1 < 60)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ASIA");
                }
                else if (randChance1 >= 60 && randChance1 < 70)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ARAB");
                }
                else if (randChance1 >= 70 && randChance1 <= 80)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("TUR");
                }
            case Region.Slavic:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("RUS");
            // Polish men get GER first names; the POL code appears only in the surname table.
            case Region.Polish:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("GER");
            // Turkish: TUR 90, ARAB 10.
            case Region.Turkish:
                if (randChance1 < 90)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("TUR");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ARAB");
                }
            case Region.Portuguese:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("PT");
            // ArabEuropean: ARAB 65, GER 10, RUS 11 (75 to 85), FR 14.
            case Region.ArabEuropean:
                if (randChance1 < 65)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ARAB");
                }
                else if (randChance1 >= 65 && randChance1 < 75)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("GER");
                }
                else if (randChance1 >= 75 && randChance1 <= 85)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("RUS");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("FR");
                }
            // Canada: FR 35, ENG 65.
            case Region.Canada:
                if (randChance1 < 35)
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("FR");
                }
                else
                {
                    return CharacterNameData.Instance.GetMaleNameAccordingToNation("ENG");
                }
            // Regions without a case here get ENG.
            default:
                return CharacterNameData.Instance.GetMaleNameAccordingToNation("ENG");
        }
    }

    /// <summary>
    /// Same scheme with a separate table, so a region's female origins and odds can differ from the
    /// male ones. For example, Spanish women split evenly between SPN and PT, while Spanish men are
    /// always SPN.
    /// </summary>
    private string ReturnFemaleNameByCountry(Country tempCountry, int randChance1)
    {
        switch (tempCountry._countryRegion)
        {
            // Brazil: PT 33 (0 to 32), ENG 34 (33 to 66), SPN 33 (67 to 99).
            case Region.Brazil:
                if (randChance1 < 33)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("PT");
                }
                else if (randChance1 >= 33 && randChance1 <= 66)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("SPN");
                }
            // America: ENG 60, SPN 31 (60 to 90), GER 9.
            case Region.America:
                if (randChance1 < 60)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
                else if (randChance1 >= 60 && randChance1 <= 90)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("SPN");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("GER");
                }
            // France: FR 40, SPN 40, ENG 11 (80 to 90), GER 9.
            case Region.France:
                if (randChance1 < 40)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("FR");
                }
                else if (randChance1 >= 40 && randChance1 < 80)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("SPN");
                }
                else if(randChance1 >= 80 && randChance1 <= 90)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("GER");
                }
            // FrenchGerman: FR 40, GER 40, ENG 11, SPN 9.
            case Region.FrenchGerman:
                if (randChance1 < 40)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("FR");
                }
                else if(randChance1 >= 40 && randChance1 < 80)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("GER");
                }
                else if (randChance1 >= 80 && randChance1 <= 90)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("SPN");
                }
            // Nordic: GER 55, ENG 16 (55 to 70), RUS 29.
            case Region.Nordic:
                if (randChance1 < 55)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("GER");
                }
                else if (randChance1 >= 55 && randChance1 <= 70)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("RUS");
                }
            // Germanic: GER 55, ENG 16, FR 29.
            case Region.Germanic:
                if (randChance1 < 55)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("GER");
                }
                else if (randChance1 >= 55 && randChance1 <= 70)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("FR");
                }
            // Italy: ITA 75, SPN 6 (75 to 80 inclusive), FR 19.
            case Region.Italy:
                if (randChance1 < 75)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ITA");
                }
                else if (randChance1 >= 75 && randChance1 <= 80)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("SPN");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("FR");
                }
            case Region.Spanish:
                if (randChance1 < 50)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("SPN");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("PT");
                }
            case Region.Greek:
                if (randChance1 < 50)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("GRE");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("SPN");
                }
            case Region.Arab:
                if (randChance1 < 95)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ARAB");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
            case Region.African:
                if (randChance1 < 55)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("AFR");
                }
                else if (randChance1 >= 55 && randChance1 <= 75)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ARAB");
                }
            // Israeli: ISR 65, ENG 31, SPN 4.
            case Region.Israeli:
                if (randChance1 < 65)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ISR");
                }
                else if (randChance1 >= 65 && randChance1 <= 95)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("SPN");
                }
            case Region.Japan:
                return CharacterNameData.Instance.GetFemaleNameAccordingToNation("JAP");
            case Region.China:
                return CharacterNameData.Instance.GetFemaleNameAccordingToNation("CHI");
            case Region.Korea:
                return CharacterNameData.Instance.GetFemaleNameAccordingToNation("KOR");
            // English: ENG 70, SPN 21 (70 to 90), PT 9.
            case Region.English:
                if (randChance1 < 70)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
                else if (randChance1 >= 70 && randChance1 <= 90)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("SPN");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("PT");
                }
            case Region.Asian:
                if (randChance1 < 60)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ASIA");
                }
                else if (randChance1 >= 60 && randChance1 < 70)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ARAB");
                }
                else if (randChance1 >= 70 && randChance1 <= 80)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("TUR");
                }
            // Slavic: RUS 55, GER 16 (55 to 70), ENG 29.
            case Region.Slavic:
                if (randChance1 < 55)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("RUS");
                }
                else if (randChance1 >= 55 && randChance1 <= 70)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("GER");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
            // Polish: GER 65, RUS 21 (65 to 85), ENG 14.
            case Region.Polish:
                if (randChance1 < 65)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("GER");
                }
                else if (randChance1 >= 65 && randChance1 <= 85)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("RUS");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
            // Turkish: TUR 95, ARAB 5.
            case Region.Turkish:
                if (randChance1 < 95)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("TUR");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ARAB");
                }
            case Region.Portuguese:
                if (randChance1 < 50)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("SPN");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("PT");
                }
            // ArabEuropean: ARAB only for rolls 0 to 4, SPN 60, ENG 16 (65 to 80), FR 19.
            case Region.ArabEuropean:
                if (randChance1 < 5)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ARAB");
                }
                else if (randChance1 >= 5 && randChance1 < 65)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("SPN");
                }
                else if (randChance1 >= 65 && randChance1 <= 80)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("FR");
                }
            // Canada: even split between FR and ENG.
            case Region.Canada:
                if (randChance1 < 50)
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("FR");
                }
                else
                {
                    return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
                }
            default:
                return CharacterNameData.Instance.GetFemaleNameAccordingToNation("ENG");
        }
    }

    /// <summary>
    /// Picks the surname origin from the region and the second roll, and in the same branch calls
    /// SetAppearance with a profile tied to that origin. The face group therefore follows the
    /// surname, not the first name, and it relies on _gender being set by GetFullPilot beforehand.
    /// </summary>
    private string ReturnLastNameAndSetAppearanceByCountry(PilotCharacter pilot, Country tempCountry, int randChance1)
    {
        //SetAppearance (should accept 5 ints that should be a representation of the chances of a character looking that way, like 10, 30, 50, 70, 90)
        //So if the argument is led like SetAppearance(10, 30, 50, 70, 90), then
        //10% chance it is Caucasian
        //20% chance (30 - 10) it is Asian
        //20% chance (50 - 30) it is Brown/Indian
        //20% chance (70 - 50) it is Arab
        //20% chance (90 - 70) it is African
        //10% chance (100 - 90) it is Caucasian as well

        //Use argument -1 to indicate a region will have 0% chance of looking a certain way

        switch (tempCountry._countryRegion)
        {
            // Brazil surnames: PT 75, GER 11 (75 to 85), ITA 14.
            case Region.Brazil:
                if(randChance1 < 75)
                {
                    // Caucasian 25, Asian 10, Brown 20, Arab 20, African 25.
                    SetAppearance(pilot, 25, 35, 55, 75, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("PT");
                }
                else if(randChance1 >= 75 && randChance1 <= 85)
                {
                    SetAppearance(pilot, 80, 85, 90, 95, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("GER");
                }
                else
                {
                    // Caucasian 90, Asian 3, Brown 2, Arab 3, African 2.
                    SetAppearance(pilot, 90, 93, 95, 98, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ITA");
                }
            // America surnames: ENG 70, SPN 10, JAP 6 (80 to 85), GER 14.
            case Region.America:
                if (randChance1 < 70)
                {
                    // Caucasian 65, Asian 5, Brown 5, Arab 5, African 20.
                    SetAppearance(pilot, 65, 70, 75, 80, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ENG");
                }
                else if (randChance1 >= 70 && randChance1 < 80)
                {
                    // Caucasian 20, Asian 10, Brown 45, Arab 15, African 10.
                    SetAppearance(pilot, 20, 30, 75, 90, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("SPN");
                }
                else if (randChance1 >= 80 && randChance1 <= 85)
                {
                    // The -1 values on both sides of 100 make every roll Asian, as in the Japan,
                    // China and Korea cases.
                    SetAppearance(pilot, -1, 100, -1, -1, -1);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("JAP");
                }
                else
                {
                    SetAppearance(pilot, 90, 93, 95, 98, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("GER");
                }
            case Region.France:
                if (randChance1 < 70)
                {
                    // Caucasian 60, Asian 5, Brown 5, Arab 5, African 25.
                    SetAppearance(pilot, 60, 65, 70, 75, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("FR");
                }
                else if (randChance1 >= 70 && randChance1 < 80)
                {
                    // Caucasian 60, Asian 5, Brown 5, Arab 25, African 5.
                    SetAppearance(pilot, 60, 65, 70, 95, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("SPN");
                }
                else if (randChance1 >= 80 && randChance1 <= 90)
                {
                    SetAppearance(pilot, 90, 93, 95, 98, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ITA");
                }
                else
                {
                    // Caucasian 5, Asian 1, Brown 4, Arab 85, African 5.
                    SetAppearance(pilot, 5, 6, 10, 95, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ARAB");
                }
            case Region.FrenchGerman:
                if (randChance1 < 50)
                {
                    // Caucasian 65, Asian 2, Brown 3, Arab 10, African 20.
                    SetAppearance(pilot, 65, 67, 70, 80, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("FR");
                }
                else
                {
                    SetAppearance(pilot, 80, 85, 90, 95, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("GER");
                }
            case Region.Nordic:
                if (randChance1 < 85)
                {
                    // Every roll is below 100, so the pilot is always Caucasian.
                    SetAppearance(pilot, 100, -1, -1, -1, -1);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("NORD");
                }
                else
                {
                    // The trailing -1 closes the African band, since no roll is both >= 100 and <
                    // -1: Caucasian 90, Asian 3, Brown 2, Arab 5.
                    SetAppearance(pilot, 90, 93, 95, 100, -1);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("GER");
                }
            case Region.Germanic:
                // Profile shared by several regions and branches: Caucasian 80 and 5 for each
                // other group.
                SetAppearance(pilot, 80, 85, 90, 95, 100);
                return CharacterNameData.Instance.GetSurnameAccordingToNation("GER");
            case Region.Italy:
                SetAppearance(pilot, 80, 85, 90, 95, 100);
                return CharacterNameData.Instance.GetSurnameAccordingToNation("ITA");
            case Region.Spanish:
                // Caucasian 67, Asian 2, Brown 16, Arab 10, African 5.
                SetAppearance(pilot, 67, 69, 85, 95, 100);
                return CharacterNameData.Instance.GetSurnameAccordingToNation("SPN");
            case Region.Greek:
                SetAppearance(pilot, 80, 85, 90, 95, 100);
                return CharacterNameData.Instance.GetSurnameAccordingToNation("GRE");
            case Region.Arab:
                if (randChance1 < 95)
                {
                    // Caucasian 5, Asian 5, Brown 5, Arab 80, African 5.
                    SetAppearance(pilot, 5, 10, 15, 95, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ARAB");
                }
                else
                {
                    // Caucasian 35, Asian 5, Brown 15, Arab 40, African 5.
                    SetAppearance(pilot, 35, 40, 55, 95, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ENG");
                }
            case Region.African:
                if (randChance1 < 65)
                {
                    // Only the last band is open, from -1 up to 100, so the pilot is always
                    // African.
                    SetAppearance(pilot, -1, -1, -1, -1, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("AFR");
                }
                else if (randChance1 >= 65 && randChance1 <= 75)
                {
                    // Caucasian 35, Asian 5, Brown 15, Arab 10, African 35.
                    SetAppearance(pilot, 35, 40, 55, 65, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ENG");
                }
                else
                {
                    SetAppearance(pilot, 5, 10, 15, 95, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ARAB");
                }
            // Israeli surnames: ISR 65, ENG 11 (65 to 75), ARAB 24; African surnames above split
            // the same way.
            case Region.Israeli:
                if (randChance1 < 65)
                {
                    // Caucasian 35, Asian 1, Brown 1, Arab 61, African 2.
                    SetAppearance(pilot, 35, 36, 37, 98, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ISR");
                }
                else if (randChance1 >= 65 && randChance1 <= 75)
                {
                    SetAppearance(pilot, 80, 85, 90, 95, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ENG");
                }
                else
                {
                    // Every roll falls in the Arab band, which opens at -1 and closes at 100.
                    SetAppearance(pilot, -1, -1, -1, 100, -1);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ARAB");
                }
            case Region.Japan:
                SetAppearance(pilot, -1, 100, -1, -1, -1);
                return CharacterNameData.Instance.GetSurnameAccordingToNation("JAP");
            case Region.China:
                SetAppearance(pilot, -1, 100, -1, -1, -1);
                return CharacterNameData.Instance.GetSurnameAccordingToNation("CHI");
            case Region.Korea:
                SetAppearance(pilot, -1, 100, -1, -1, -1);
                return CharacterNameData.Instance.GetSurnameAccordingToNation("KOR");
            case Region.English:
                SetAppearance(pilot, 80, 85, 90, 95, 100);
                return CharacterNameData.Instance.GetSurnameAccordingToNation("ENG");
            case Region.Asian:
                // Asian surnames: ASIA 60, ARAB 11 (60 to 70), ENG 10 (71 to 80, since 70 is
                // already taken), TUR 19.
                if (randChance1 < 60)
                {
                    // No Caucasian band: Asian 65, Brown 20, Arab 10, African 5.
                    SetAppearance(pilot, -1, 65, 85, 95, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ASIA");
                }
                else if (randChance1 >= 60 && randChance1 <= 70)
                {
                    // Arab 98, African 2.
                    SetAppearance(pilot, -1, -1, -1, 98, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ARAB");
                }
                else if (randChance1 >= 70 && randChance1 <= 80)
                {
                    SetAppearance(pilot, 35, 40, 55, 95, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ENG");
                }
                else
                {
                    // Caucasian 2; the Arab band then opens at -1, so it takes rolls 2 to 97, and
                    // African gets 98 and 99.
                    SetAppearance(pilot, 2, -1, -1, 98, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("TUR");
                }
            case Region.Slavic:
                SetAppearance(pilot, 100, -1, -1, -1, -1);
                return CharacterNameData.Instance.GetSurnameAccordingToNation("RUS");
            case Region.Polish:
                SetAppearance(pilot, 100, -1, -1, -1, -1);
                // Polish surnames use POL with a fully Caucasian profile.
                return CharacterNameData.Instance.GetSurnameAccordingToNation("POL");
            case Region.Turkish:
                if (randChance1 < 90)
                {
                    // Caucasian 15, Arab 85; the -1 after 100 leaves no African band.
                    SetAppearance(pilot, 15, -1, -1, 100, -1);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("TUR");
                }
                else
                {
                    // Caucasian 15, Arab 80, African 5.
                    SetAppearance(pilot, 15, -1, -1, 95, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ARAB");
                }
            case Region.Portuguese:
                SetAppearance(pilot, 80, 85, 90, 95, 100);
                return CharacterNameData.Instance.GetSurnameAccordingToNation("PT");
            // ArabEuropean surnames: ARAB 65, GER 11 (65 to 75), RUS 10 (76 to 85), FR 14.
            case Region.ArabEuropean:
                if (randChance1 < 65)
                {
                    // Caucasian 55, Arab 44, African 1.
                    SetAppearance(pilot, 55, -1, -1, 99, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ARAB");
                }
                else if (randChance1 >= 65 && randChance1 <= 75)
                {
                    // The repeated 95 leaves the Brown band empty: Caucasian 90, Asian 5, Arab 3,
                    // African 2.
                    SetAppearance(pilot, 90, 95, 95, 98, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("GER");
                }
                else if (randChance1 >= 75 && randChance1 <= 85)
                {
                    // Caucasian 85, Asian 2, no Brown, Arab 11, African 2.
                    SetAppearance(pilot, 85, 87, 87, 98, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("RUS");
                }
                else
                {
                    // Caucasian 75, Arab 24, African 1.
                    SetAppearance(pilot, 75, -1, -1, 99, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("FR");
                }
            case Region.Canada:
                if (randChance1 < 35)
                {
                    // Both Canadian branches use one profile; only the surname origin differs.
                    SetAppearance(pilot, 65, 67, 70, 80, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("FR");
                }
                else
                {
                    SetAppearance(pilot, 65, 67, 70, 80, 100);
                    return CharacterNameData.Instance.GetSurnameAccordingToNation("ENG");
                }
            default:
                // Regions without a case get an even profile of 20 rolls per group and an ENG
                // surname.
                SetAppearance(pilot, 20, 40, 60, 80, 100);
                return CharacterNameData.Instance.GetSurnameAccordingToNation("ENG");
        }
    }
}
