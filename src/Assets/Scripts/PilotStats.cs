/*
 * Holds the roster of pilot objects and takes them through a day one at a time, reacting to events
 * from the player, ship and pilot scripts. Entering the spaceport walks the pilot at
 * _currentPilotIndex. onPilotInPosition turns the stopper collider off, a ready ship sends the
 * current pilot walking again, and onPilotReady brings the next pilot forward. Ship-calculation
 * events advance the index; once it passes the end of the list, it resets to zero and the day-end
 * events fire with the roster. The class is a scene singleton that also rebuilds pilot components
 * from saved GenericPilot data and adopts a new roster after mission results, then saves.
 */
using System.Collections.Generic;
using UnityEngine;

public class PilotStats : MonoBehaviour
{
    #region Delegates and Events
    public delegate void OnDayEndedHandler(List<GameObject> pilotsSentToWar);
    /// <summary>
    /// Carries the roster that just finished its day. It is raised together with onDayEndedNoArgs
    /// when CallForNextPilot runs past the last index.
    /// </summary>
    public static event OnDayEndedHandler onDayEnded;

    public delegate void OnDayEndedHandlerNoArguments();
    public static event OnDayEndedHandlerNoArguments onDayEndedNoArgs;
    #endregion

    #region Variables
    [SerializeField]
    private BoxCollider2D _pilotStopper; // Objeto físico que impede o piloto de caminhar em direção à propria cara

    [SerializeField]
    private List<GameObject> _pilots;            // Lista dos pilotos

    private PilotCharacter _currentPilot;       // Armazena script dos piloto atual         

    private PilotMovement _currentPilotMovement;// Armazena movimentação do piloto     

    private int _currentPilotIndex;             // Índice para dizer qual o piloto que deve caminhar em quais momentos
    #endregion

    #region Singleton

    public static PilotStats Instance
    {
        get { return _instance; }
    }
    private static PilotStats _instance;

    private void Awake()
    {
        // A second instance destroys its whole GameObject and returns, so the instance that woke
        // first stays as Instance.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }
    #endregion

    private void Start()
    {
        PlayerActions.onEnteredSpacePort += CallForCurrentPilotStarting;
        PilotMovement.onPilotInPosition += DeactivateStopper;
        ShipScript.onShipReady += CallForCurrentPilot;
        PilotMovement.onPilotReady += CallForNextPilot;
        ShipScript.onShipStatusChanged += ActivateStopper;
        // IncrementIndex ignores the ship attributes it receives; only the timing of this event
        // matters.
        ShipScript.onShipCalculationsReady += IncrementIndex;
        MissionsManager.onResultsChecked += SubstitutePilots;
        PauseMenu.onMainMenuCalled += Deactivate;
        MissionsManager.onEndGameCalled += Deactivate;

        // Requires the serialized list to hold at least one entry.
        _currentPilot = _pilots[0].GetComponent<PilotCharacter>();
    }

    /// <summary>
    /// Set by Start, InitializePilots, SubstitutePilots and CallForNextPilot.
    /// CallForCurrentPilotStarting changes only the movement reference, not this value.
    /// </summary>
    public PilotCharacter GetCurrentPilot()
    {
        return _currentPilot;
    }

    private void DeactivateStopper()
    {
        _pilotStopper.enabled = false;
    }

    private void Deactivate()
    {
        PlayerActions.onEnteredSpacePort -= CallForCurrentPilotStarting;
        PilotMovement.onPilotInPosition -= DeactivateStopper;
        ShipScript.onShipReady -= CallForCurrentPilot;
        PilotMovement.onPilotReady -= CallForNextPilot;
        ShipScript.onShipStatusChanged -= ActivateStopper;
        ShipScript.onShipCalculationsReady -= IncrementIndex;
        MissionsManager.onResultsChecked -= SubstitutePilots;
        PauseMenu.onMainMenuCalled -= Deactivate;
        MissionsManager.onEndGameCalled -= Deactivate;
    }

    public List<PilotCharacter> ReturnPilotCharactersScript()
    {
        // A fresh list is built on each call, in roster order, so callers can change it without
        // touching _pilots. Objects without a PilotCharacter yield null entries.
        List<PilotCharacter> _returnablePilotsCharactersList = new List<PilotCharacter>();

        for (int i = 0; i < _pilots.Count; i++)
        {
            _returnablePilotsCharactersList.Add(_pilots[i].GetComponent<PilotCharacter>());
        }

        return _returnablePilotsCharactersList;
    }

    private void ActivateStopper(bool newstatus)
    {
        // Only a true status turns the stopper back on; false leaves it in whatever state it is
        // in.
        if (newstatus == true)
        {
            _pilotStopper.enabled = true;
        }
    }

    private void IncrementIndex(List<int> shipAttributes)
    {
        // Advances to the next roster slot, which CallForNextPilot reads. For example, with three
        // pilots, three increments make the index 3, which is not below Count, so the next call
        // ends the day.
        _currentPilotIndex++;
    }

    public void InitializePilots()
    {
        for (int i = 0; i < _pilots.Count; i++)
        {

            // The generator fills each pilot component in place. Afterwards the first pilot
            // becomes current and the menu shows it.
            PilotGenerator.Instance.GetFullPilot(_pilots[i].GetComponent<PilotCharacter>());

        }
        _currentPilot = _pilots[0].GetComponent<PilotCharacter>();

        PilotMenu.Instance.AssignRightInfo(_currentPilot);
    }

    private void SubstitutePilots(List<GameObject> updatedPilots)
    {
        if (updatedPilots == null || updatedPilots.Count <= 0)
        {
            Debug.LogWarning("UPDATED PILOTS ESTÃO NULOS");
        }
        _currentPilot = null;

        // The caller's list reference is adopted as the roster, so later changes to that list show
        // up here too.
        _pilots = updatedPilots;

        _currentPilot = _pilots[0].GetComponent<PilotCharacter>();

        PilotMenu.Instance.AssignRightInfo(_currentPilot);

        SaverLoader.Instance.SaveBySerialization();
        GeneralManager.Instance.CallForSaveGameSignal();
    }


    private void CallForCurrentPilot()
    {
        // Works from _currentPilot rather than the index, so it resumes the pilot already shown in
        // the menu.
        _currentPilot.GetComponent<PilotMovement>().Walk();
    }

    private void CallForCurrentPilotStarting()
    {
        // Reads the slot at _currentPilotIndex, which the day-end branch resets to zero. Unlike
        // CallForNextPilot, it leaves _currentPilot and the menu unchanged.
        _currentPilotMovement = _pilots[_currentPilotIndex].GetComponent<PilotMovement>();
        _currentPilotMovement.Walk();
        _currentPilotMovement.CallForPhrase();
    }

    public void CallForNextPilot()
    {
        if (_currentPilotIndex < _pilots.Count) //Se ainda há pilotos, faça
        {

            // The index is not advanced here; that happens only in IncrementIndex.
            _currentPilot = _pilots[_currentPilotIndex].GetComponent<PilotCharacter>();
            _currentPilotMovement = _pilots[_currentPilotIndex].GetComponent<PilotMovement>();
            _currentPilotMovement.Walk();
            _currentPilotMovement.CallForPhrase();

            PilotMenu.Instance.AssignRightInfo(_currentPilot);
        }
        else
        {
            // The index is reset before the events fire, so handlers that begin a new day see
            // index zero.
            _currentPilotIndex = 0;

            onDayEnded?.Invoke(_pilots);
            onDayEndedNoArgs?.Invoke();
        }
    }

    public List<GameObject> GetPilots()
    {
        return _pilots;
    }
     
    /// <summary>
    /// Copies saved data into the existing pilot objects by position, so pilotCharacters needs at
    /// least as many entries as _pilots, and any extra entries are ignored.
    /// </summary>
    public void SetPilots(List<GenericPilot> pilotCharacters)
    {
        for (int i = 0; i < _pilots.Count; i++)
        {
            _pilots[i].GetComponent<PilotCharacter>()._pilotName = pilotCharacters[i]._pilotName;
            _pilots[i].GetComponent<PilotCharacter>()._pilotDescription = pilotCharacters[i]._pilotDescription;
            _pilots[i].GetComponent<PilotCharacter>()._successfulMissions = pilotCharacters[i]._successfulMissions;

            Sprite _smallHeadSprite = null, _faceSprite = null, _eyesSprite = null, _mouthSprite = null, _eyebrowsSprite = null;

            //Conversões a partir do nome
            for (int j = 0; j < PilotGenerator.Instance._allAppearances.Count; j++)
            {
                // Each part is matched by sprite name against the generator's full list. A part
                // with no match stays null, and when names repeat the last match wins.
                if (PilotGenerator.Instance._allAppearances[j].name == pilotCharacters[i]._headRenderer)
                {
                    _smallHeadSprite = PilotGenerator.Instance._allAppearances[j];
                }
                if (PilotGenerator.Instance._allAppearances[j].name == pilotCharacters[i]._face)
                {
                    _faceSprite = PilotGenerator.Instance._allAppearances[j];
                }
                if (PilotGenerator.Instance._allAppearances[j].name == pilotCharacters[i]._eyes)
                {
                    _eyesSprite = PilotGenerator.Instance._allAppearances[j];
                }
                if (PilotGenerator.Instance._allAppearances[j].name == pilotCharacters[i]._mouth)
                {
                    _mouthSprite = PilotGenerator.Instance._allAppearances[j];
                }
                if (PilotGenerator.Instance._allAppearances[j].name == pilotCharacters[i]._eyebrows)
                {
                    _eyebrowsSprite = PilotGenerator.Instance._allAppearances[j];
                }
            }

            //Sprites de aparência
            _pilots[i].GetComponent<PilotCharacter>()._headRenderer.sprite = _smallHeadSprite;
            _pilots[i].GetComponent<PilotCharacter>().SetAppearanceSprites(_faceSprite, _eyesSprite, _mouthSprite, _eyebrowsSprite);

            //Cores customizáveis
            Color _clothesColor = new(pilotCharacters[i]._clothesColor.r, pilotCharacters[i]._clothesColor.g, pilotCharacters[i]._clothesColor.b, pilotCharacters[i]._clothesColor.a);
            Color _hairColor = new(pilotCharacters[i]._hairColor.r, pilotCharacters[i]._hairColor.g, pilotCharacters[i]._hairColor.b, pilotCharacters[i]._hairColor.a);
            Color _helmetColor = new(pilotCharacters[i]._helmetColor.r, pilotCharacters[i]._helmetColor.g, pilotCharacters[i]._helmetColor.b, pilotCharacters[i]._helmetColor.a);

            _pilots[i].GetComponent<PilotCharacter>().SetClothesColors(_clothesColor);
            _pilots[i].GetComponent<PilotCharacter>().SetHairColors(_hairColor, _helmetColor);

            //Traits
            List<Trait> _traits = PilotGenerator.Instance._allTraits;

            for (int j = 0; j < _traits.Count; j++)
            {
                for (int k = 0; k < pilotCharacters[i]._pilotTraitsNames.Count; k++)
                {
                    // Traits are appended in the order of the generator's list, not the saved
                    // order. A name listed twice in the save adds the trait twice.
                    if (_traits[j].name == pilotCharacters[i]._pilotTraitsNames[k])
                    {
                        _pilots[i].GetComponent<PilotCharacter>()._pilotTraits.Add(_traits[j]);
                    }
                }
            }

            for (int j = 0; j < _traits.Count; j++)
            {
                for (int k = 0; k < pilotCharacters[i]._goodTraitsNames.Count; k++)
                {
                    if (_traits[j].name == pilotCharacters[i]._goodTraitsNames[k])
                    {
                        _pilots[i].GetComponent<PilotCharacter>()._goodTraits.Add(_traits[j]);
                    }
                }
            }

            for (int j = 0; j < _traits.Count; j++)
            {
                for (int k = 0; k < pilotCharacters[i]._badTraitsNames.Count; k++)
                {
                    if (_traits[j].name == pilotCharacters[i]._badTraitsNames[k])
                    {
                        _pilots[i].GetComponent<PilotCharacter>()._badTraits.Add(_traits[j]);
                    }
                }
            }

            //Conversão nacionalidade
            for (int j = 0; j < PilotGenerator.Instance._countriesAvailable.Count; j++)
            {
                // Stops at the first country whose name matches. With no match, the nationality
                // stays as it was.
                if (PilotGenerator.Instance._countriesAvailable[j].name == pilotCharacters[i]._nationality)
                {
                    _pilots[i].GetComponent<PilotCharacter>()._nationality = PilotGenerator.Instance._countriesAvailable[j];
                    break;
                }
            }

            //Conversões de aparecencia
            Hairstyle _hairStyle = new(), _beardStyle = new();
            // Both start as fresh Hairstyle objects, so an unmatched name still passes a non-null
            // value to SetHairSprites. A later match overwrites an earlier one.
            List<Hairstyle> _comparisons = PilotGenerator.Instance._allHairstylesAndBeards;

            for (int j = 0; j < PilotGenerator.Instance._allHairstylesAndBeards.Count; j++)
            {
                if (pilotCharacters[i]._hairStyleName == _comparisons[j].name)
                {
                    _hairStyle = _comparisons[j];
                }

                if (pilotCharacters[i]._beardStyleName == _comparisons[j].name)
                {
                    _beardStyle = _comparisons[j];
                }
            }
            _pilots[i].GetComponent<PilotCharacter>().SetAppearanceSprites(_faceSprite, _eyesSprite, _mouthSprite, _eyebrowsSprite);
            _pilots[i].GetComponent<PilotCharacter>().SetHairSprites(_hairStyle, _beardStyle);

            //Atributos numéricos
            _pilots[i].GetComponent<PilotCharacter>()._gender = pilotCharacters[i]._gender;
            _pilots[i].GetComponent<PilotCharacter>()._accuracy = pilotCharacters[i]._accuracy;
            _pilots[i].GetComponent<PilotCharacter>()._damage = pilotCharacters[i]._damage;
            _pilots[i].GetComponent<PilotCharacter>()._luck = pilotCharacters[i]._luck;
            _pilots[i].GetComponent<PilotCharacter>()._special = pilotCharacters[i]._special;
            _pilots[i].GetComponent<PilotCharacter>()._speed = pilotCharacters[i]._speed;
            _pilots[i].GetComponent<PilotCharacter>()._personality = pilotCharacters[i]._personality;
        }

        //Fazer página do menu atualizar
        PilotMenu.Instance.AssignRightInfo(_currentPilot);
    }


  
}
