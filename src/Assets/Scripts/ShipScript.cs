/*
 * Assembles a ship from three parts and reports its stats through static events. Start subscribes
 * to the static piece-given, pilot-ready and clean-spaceport events, and Deactivate removes every
 * subscription on end game or return to the main menu. AddPieceToShip parents each piece into its
 * slot (the body must come first), sums its speed, damage, accuracy and weight, and refreshes the
 * filler bars. Once all three slots are filled, CheckIfReady raises onShipCalculationsReady, which
 * WarManager consumes, before onShipReady. TakeOff starts the fly animation, and ResetShip
 * destroys the parts, zeroes the stats and returns the ship to building mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class ShipScript : MonoBehaviour
{
    /// <summary>
    /// Raised with false when the ship is in building mode (Start and after a reset) and with true
    /// on takeoff.
    /// </summary>
    public delegate void OnShipStatusChangedHandler(bool newstatus); public static event OnShipStatusChangedHandler onShipStatusChanged;
    public delegate void OnShipReadyHandler(); public static event OnShipReadyHandler onShipReady;
    public delegate void OnAllShipsReadyHandler(); public static event OnAllShipsReadyHandler onAllShipsReady;
    /// <summary>
    /// The list is always ordered speed, damage, accuracy, weight; WarManager reads it by those
    /// indices.
    /// </summary>
    public delegate void OnShipCalculationsReadyHandler(List<int> shipAttributes); public static event OnShipCalculationsReadyHandler onShipCalculationsReady;

    /// <summary>
    /// Each slot is treated as occupied when it has a child transform, and each holds at most one
    /// part.
    /// </summary>
    public GameObject _base, _guns, _turbo;
    public bool _tookOff = false;
    [SerializeField] private int _weight;
    /// <summary>
    /// The range only limits the inspector; UpdateFillers lights as many fillers as the stat's
    /// value, so each filler list needs at least that many entries.
    /// </summary>
    [Range(0, 12)] [SerializeField] private int _speed;
    [Range(0, 12)] [SerializeField] private int _damage;
    [Range(0, 12)] [SerializeField] private int _accuracy;
    [SerializeField] private List<GameObject> _speedFillers;
    [SerializeField] private List<GameObject> _damageFillers;
    [SerializeField] private List<GameObject> _accuracyFillers;
    [SerializeField] private TextMeshProUGUI _weightTextObject;
    [SerializeField] private Color _lightColor, _mediumColor, _heavyColor;
    [SerializeField] private GameObject _particlePart;

    /// <summary>
    /// Announcing false first puts listeners in building mode. The events are static, so they keep
    /// this instance's handlers until Deactivate removes them.
    /// </summary>
    void Start()
    {
        onShipStatusChanged?.Invoke(false);
        PlayerActions.onPieceGivenToShip += AddPieceToShip;
        PilotMovement.onPilotReady += TakeOff;
        GeneralManager.onCleanSpaceport += ResetShip;
        _weightTextObject.text = _weight.ToString();

        MissionsManager.onEndGameCalled += Deactivate;
        PauseMenu.onMainMenuCalled += Deactivate;
    }

    /// <summary>
    /// Deactivate also unsubscribes itself, so a later end-game or main-menu event does not run it
    /// a second time.
    /// </summary>
    private void Deactivate()
    {
        PlayerActions.onPieceGivenToShip -= AddPieceToShip;
        PilotMovement.onPilotReady -= TakeOff;
        GeneralManager.onCleanSpaceport -= ResetShip;
        MissionsManager.onEndGameCalled -= Deactivate;
        PauseMenu.onMainMenuCalled -= Deactivate;
    }

    /// <summary>
    /// Source 2 is SoundManager's general sound-effect source; the fly trigger starts the takeoff
    /// animation.
    /// </summary>
    public void TakeOff()
    {
        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._shipPrepare, 2);
        _tookOff = true;
        onShipStatusChanged?.Invoke(true);
        GetComponent<Animator>().SetTrigger("fly");
    }

    //Called with animation event
    public void CallForFlyingSound()
    {
        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._shipFly, 2);
    }

    /// <summary>
    /// Resetting the trigger clears a fly request the Animator has not yet consumed, so a rebuilt
    /// ship does not take off on its own.
    /// </summary>
    private void ShipBuildingIsOnAgain()
    {
        _tookOff = false;
        onShipStatusChanged?.Invoke(false);
        GetComponent<Animator>().ResetTrigger("fly");
    }

    //Called every time a ship returns from a mission
    public void CheckIfAllPilotsAreGone()
    {
        // Only the last return acts: the fade starts at once and onAllShipsReady follows two
        // seconds later.
        if (GeneralManager.Instance._allPilotsGone)
        {
            FadeManager.Instance.StartFadeInAnimation();
            StartCoroutine(InvokeAllShipsReady());
        }
    }

    private IEnumerator InvokeAllShipsReady()
    {
        // WaitForSeconds counts scaled time, so a time scale of zero holds the event back.
        yield return new WaitForSeconds(2f);
        onAllShipsReady?.Invoke();
    }

    /// <summary>
    /// ResetShip only looks at child 0 of each slot because AddPieceToShip never places a second
    /// part in one.
    /// </summary>
    public void ResetShip()
    {
        // Destroy parts inside the ship still
        if (_base.transform.childCount > 0)
            _base.transform.GetChild(0).gameObject.GetComponent<ShipPartsScript>().DestroyItem();
        if(_turbo.transform.childCount > 0)
            _turbo.transform.GetChild(0).gameObject.GetComponent<ShipPartsScript>().DestroyItem();
        if(_guns.transform.childCount > 0)
            _guns.transform.GetChild(0).gameObject.GetComponent<ShipPartsScript>().DestroyItem();

        // Reset basic info
        _weight = 0;
        // With every stat at zero, UpdateFillers turns all bars off and shows weight 0 in the
        // light colour, since 0 is below 9.
        _speed = 0;
        _damage = 0;
        _accuracy = 0;
        List<int> attributes = new List<int>();
        attributes.Add(_speed);
        attributes.Add(_damage);
        attributes.Add(_accuracy);
        UpdateFillers(attributes);

        ShipBuildingIsOnAgain();
    }

    /// <summary>
    /// Same order as the onShipCalculationsReady payload: speed, damage, accuracy, weight.
    /// </summary>
    public List<int> GetAttributes()
    {
        List<int> attributes = new List<int>();
        attributes.Add(_speed);
        attributes.Add(_damage);
        attributes.Add(_accuracy);
        attributes.Add(_weight);
        return attributes;
    }

    /// <summary>
    /// An early return (slot taken, or no body yet for a turbo or gun) leaves the piece's physics
    /// running and adds nothing to the stats. Once all three slots are full, every named part type
    /// is refused, so the ready events fire once per build.
    /// </summary>
    private void AddPieceToShip(GameObject piece)
    {
        switch(piece.GetComponent<ShipPartsScript>().GetPartType())
        {
            case ShipPart.Body:
                if (_base.transform.childCount <= 0)
                {
                    piece.transform.SetParent(_base.transform);
                    // Copying the slot's sorting order makes the part render on the same layer as
                    // its slot.
                    piece.transform.GetComponentInChildren<SpriteRenderer>().sortingOrder = _base.GetComponent<SpriteRenderer>().sortingOrder;
                    _particlePart.GetComponent<ParticleSystem>().Play();
                    SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._partPut, 2);
                }
                else return;
                break;
            case ShipPart.Turbo:
                if (_base.transform.childCount > 0)
                {
                    if (_turbo.transform.childCount <= 0)
                    {
                        piece.transform.SetParent(_turbo.transform);
                        piece.transform.GetComponentInChildren<SpriteRenderer>().sortingOrder = _turbo.GetComponent<SpriteRenderer>().sortingOrder;
                        _particlePart.GetComponent<ParticleSystem>().Play();
                        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._partPut, 2);
                    }
                    else return;
                }
                else return;
                break;
            case ShipPart.Gun:
                if (_base.transform.childCount > 0)
                {
                    if (_guns.transform.childCount <= 0)
                    {
                        piece.transform.SetParent(_guns.transform);
                        piece.transform.GetComponentInChildren<SpriteRenderer>().sortingOrder = _guns.GetComponent<SpriteRenderer>().sortingOrder;
                        _particlePart.GetComponent<ParticleSystem>().Play();
                        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._partPut, 2);
                    }
                    else return;
                }
                else return;
                break;
            default:
                // Covers only values outside the three named ShipPart members; such a piece still
                // adds its stats.
                piece.transform.SetParent(this.transform);
                break;
        }
        // Turning off simulation stops physics from moving the part after parenting. The part then
        // snaps to the slot's origin and its world rotation is cleared.
        piece.GetComponent<Rigidbody2D>().simulated = false;
        piece.transform.localPosition = Vector3.zero;
        piece.transform.eulerAngles = Vector3.zero;

        // The part's list is read as speed, damage and accuracy at indices 0 to 2. Example: ship
        // speed 3 plus part speed 2 gives 5, which lights five speed fillers.
        List<int> newAttributes = piece.GetComponent<ShipPartsScript>().GetAttributes();
        _speed += newAttributes[0];
        _damage += newAttributes[1];
        _accuracy += newAttributes[2];
        _weight += piece.GetComponent<ShipPartsScript>().GetPartWeight();
        List<int> updatedAttributes = new List<int>();
        updatedAttributes.Add(_speed);
        updatedAttributes.Add(_damage);
        updatedAttributes.Add(_accuracy);
        UpdateFillers(updatedAttributes);

        // CheckIfReady raises onShipCalculationsReady inside the condition, so WarManager finishes
        // its odds before onShipReady listeners run.
        if (CheckIfReady()) onShipReady?.Invoke();
    }

    /// <summary>
    /// Besides returning the result, CheckIfReady raises the calculations event whenever all three
    /// slots are filled.
    /// </summary>
    private bool CheckIfReady()
    {
        if(_base.transform.childCount > 0)
        {
            if(_turbo.transform.childCount > 0)
            {
                if(_guns.transform.childCount > 0)
                {
                    List<int> attributes = new List<int>();
                    attributes.Add(_speed);
                    attributes.Add(_damage);
                    attributes.Add(_accuracy);
                    attributes.Add(_weight);
                    onShipCalculationsReady?.Invoke(attributes);
                    return true;
                }
            }
        }
        return false;
    }

    private void UpdateFillers(List<int> attributes)
    {
        _weightTextObject.text = _weight.ToString();
        // Weight bands: below 9 is light, 9 to 11 is medium, above 11 is heavy. Example: weight 10
        // shows the medium colour.
        if(_weight < 9)
        {
            _weightTextObject.color = _lightColor;
        }
        else if (_weight >= 9 && _weight <= 11)
        {
            _weightTextObject.color = _mediumColor;
        }
        else if (_weight > 11)
        {
            _weightTextObject.color = _heavyColor;
        }

        // Every filler is cleared before the first N of each list are lit, so a stat that drops
        // also shrinks its bar.
        for(int i = 0; i < _speedFillers.Count; i++)
        {
            _speedFillers[i].SetActive(false);
        }
        for (int i = 0; i < _damageFillers.Count; i++)
        {
            _damageFillers[i].SetActive(false);
        }
        for (int i = 0; i < _accuracyFillers.Count; i++)
        {
            _accuracyFillers[i].SetActive(false);
        }

        // A zero or negative stat lights nothing; a stat larger than its list's count throws
        // ArgumentOutOfRangeException.
        for(int i = 0; i < attributes[0]; i++)
        {
            _speedFillers[i].SetActive(true);
        }
        for(int i = 0; i < attributes[1]; i++)
        {
            _damageFillers[i].SetActive(true);
        }
        for(int i = 0; i < attributes[2]; i++)
        {
            _accuracyFillers[i].SetActive(true);
        }
    }
}
