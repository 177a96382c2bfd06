/*
 * Fills one status panel per pilot at day's end, grants scrap resources to surviving pilots and
 * shows the results later. PilotStats.onDayEnded drives CalculateWithPilots, which fills the
 * panels and rolls scraps through CallForResources, which also credits ResourcesManager. It then
 * hides the object again. When PilotsOdds.onOddsMenuClosed fires, the menu is shown and, a quarter
 * second later, onSubstitutePilots is raised. Q closes it. Subscriptions made in Awake are dropped
 * in Deactivate.
 */
using UnityEngine;
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class AftermathMenu : MonoBehaviour
{
    public delegate void OnAftermathMenuClosedHandler();
    public static event OnAftermathMenuClosedHandler onAftermathMenuClosed;
    public delegate void OnAftermathMenuOpenedHandler();
    public static event OnAftermathMenuOpenedHandler onAftermathMenuOpened;

    [SerializeField]
    private List<AftermathPilotStatus> _pilotStatus;
    public delegate void OnSubstitutePilotsHandler();
    public static event OnSubstitutePilotsHandler onSubstitutePilots;
    
    private void Awake()
    {
        // ActivateAftermathMenu is added before CallToSubstituteDeadPilots on the same event, so
        // it runs first. The object is therefore active when StartCoroutine is called, and Unity
        // does not start coroutines on inactive objects.
        PilotStats.onDayEnded += CalculateWithPilots;
        PilotsOdds.onOddsMenuClosed += ActivateAftermathMenu;
        PilotsOdds.onOddsMenuClosed += CallToSubstituteDeadPilots;
        MissionsManager.onEndGameCalled += Deactivate;
        PauseMenu.onMainMenuCalled += Deactivate;
    } 

    /// <summary>
    /// The events are static and keep a reference to this instance until it is removed. Dropping
    /// the handlers here stops them from reaching this component after the game ends or the main
    /// menu is called.
    /// </summary>
    private void Deactivate(){
        PilotStats.onDayEnded -= CalculateWithPilots;
        PilotsOdds.onOddsMenuClosed -= ActivateAftermathMenu;
        PilotsOdds.onOddsMenuClosed -= CallToSubstituteDeadPilots;
        MissionsManager.onEndGameCalled -= Deactivate;
        PauseMenu.onMainMenuCalled -= Deactivate;
    }

    private void ActivateAftermathMenu()
    {
        GeneralManager.Instance._canvas.SetActive(true);
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Panel i shows pilot i, so _pilotStatus needs at least pilots.Count entries. The object is
    /// switched on while the panels are filled and onAftermathMenuOpened runs, then switched off
    /// again. It becomes visible only through ActivateAftermathMenu.
    /// </summary>
    private void CalculateWithPilots(List<GameObject> pilots)
    {
        Debug.Log("RECEBI NO AFTER");
        this.gameObject.SetActive(true);
        PilotCharacter _pilotChar = null;
        onAftermathMenuOpened?.Invoke();
       
        Debug.Log("RECEBI " + pilots.Count + " PILOTOS") ;
        for (int i = 0; i < pilots.Count; i++)
        {
            _pilotChar = pilots[i].GetComponent<PilotCharacter>();
            Debug.Log("PILOTO" + _pilotChar);
            _pilotStatus[i]._pilotName.text = _pilotChar._pilotName;
            _pilotStatus[i].AddPilotAppearance(_pilotChar._nationality._countryFlag,
                _pilotChar._gender,
                _pilotChar._face,
                _pilotChar._eyes,
                _pilotChar._eyebrows,
                _pilotChar._mouth,
                _pilotChar._hair,
                _pilotChar._beard,
                _pilotChar._hairColor,
                _pilotChar._clothesColor);

            _pilotStatus[i]._deadIndicator.SetActive(false);
            _pilotStatus[i]._levelUpIndicator.SetActive(false);

            // Dead pilots earn nothing and credit no resources. The four zeros give
            // UpdateScrapsAdded one value for each of up to four counters.
            if (_pilotChar._died)
            {
                _pilotStatus[i]._deadIndicator.SetActive(true);
                _pilotStatus[i]._levelUpIndicator.SetActive(false);
                List<int> zeros = new List<int>();
                zeros.Add(0);
                zeros.Add(0);
                zeros.Add(0);
                zeros.Add(0);
                _pilotStatus[i].UpdateScrapsAdded(zeros);
            }
            else
            {
                _pilotStatus[i]._deadIndicator.SetActive(false);
                _pilotStatus[i]._levelUpIndicator.SetActive(true);
                bool _traitExist = false;
                // Each good trait whose attribute is Scraps triggers its own CallForResources with
                // modifier 3. Resources are credited once per matching trait, and the panel keeps
                // the last roll.
                for (int j = 0; j < _pilotChar._goodTraits.Count; j++)
                {
                    if (_pilotChar._goodTraits[j]._attributeToChange._attributeToChange == Attribute.Scraps)
                    {
                        _pilotStatus[i].UpdateScrapsAdded(CallForResources(3,3));
                        _traitExist = true;
                    }
                }
                if (!_traitExist)
                {
                    _pilotStatus[i].UpdateScrapsAdded(CallForResources(3,0));
                }
            }
        }

        this.gameObject.SetActive(false);
    }

    public void CallToSubstituteDeadPilots()
    {
        StartCoroutine(SubstituteDeadPilots());
    }

    /// <summary>
    /// Waits 0.25 seconds of scaled time before raising the substitution event.
    /// </summary>
    private IEnumerator SubstituteDeadPilots()
    {
        yield return new WaitForSeconds(0.25f);
        onSubstitutePilots?.Invoke();
    }

    /// <summary>
    /// Update runs only while the object is active, so Q closes the menu only when it is shown.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            onAftermathMenuClosed?.Invoke();
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Rolls four amounts, credits them and returns them in the same order as passed to AddScraps,
    /// so the panel matches what was added. Unity's int Random.Range excludes its upper bound. With
    /// resourcesQuantity 3, the first two amounts are 0 or 1 (range 0 to 3/2+1=2). The last two are
    /// 0..2 plus the modifier, which gives 3..5 when the modifier is 3.
    /// </summary>
    private List<int> CallForResources(int resourcesQuantity, int modifier)
    {
        int _selectResourcesOrder = Random.Range(0, 11);
        int _resource1Qty = Random.Range(0, resourcesQuantity / 2 + 1);
        int _resource2Qty = Random.Range(0, resourcesQuantity / 2 + 1);
        int _resource3Qty = Random.Range(0, resourcesQuantity) + modifier;
        int _resource4Qty = Random.Range(0, resourcesQuantity) + modifier;

        // Rolls 0..7 out of 0..10 (8 chances in 11) put the two larger amounts into the first two
        // scrap slots; otherwise they go into the last two.
        if (_selectResourcesOrder < 8)
        {
            ResourcesManager.Instance.AddScraps(_resource3Qty, _resource4Qty, _resource1Qty, _resource2Qty);
            List<int> _scrapsToAdd = new List<int>();
            _scrapsToAdd.Add(_resource3Qty);
            _scrapsToAdd.Add(_resource4Qty);
            _scrapsToAdd.Add(_resource1Qty);
            _scrapsToAdd.Add(_resource2Qty);
            return _scrapsToAdd;
        }
        else
        {
            ResourcesManager.Instance.AddScraps(_resource1Qty, _resource2Qty, _resource3Qty, _resource4Qty);
            List<int> _scrapsToAdd = new List<int>();
            _scrapsToAdd.Add(_resource1Qty);
            _scrapsToAdd.Add(_resource2Qty);
            _scrapsToAdd.Add(_resource3Qty);
            _scrapsToAdd.Add(_resource4Qty);
            return _scrapsToAdd;
        }
    }
}
