/*
 * Keeps one set of pilot records alive across scene loads so pilot identities can be carried into
 * later scenes. Awake keeps a single instance reachable through Instance. CopyPilots overwrites
 * the held records field by field from another list, matched by index.
 */
using System.Collections.Generic;
using UnityEngine;

public class EndGameHolder : MonoBehaviour
{
    /// <summary>
    /// CopyPilots fills these records, and their count decides how many entries it copies.
    /// </summary>
    public List<PilotCharacter> _pilots;

    private static EndGameHolder _instance;
    public static EndGameHolder Instance { get { return _instance; } }

    private void Awake()
    {
        // A second holder destroys itself, so Instance keeps pointing at the first one and its
        // pilots.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _instance = this;
        }
        // Keeps the object alive across scene loads so a later scene can still read the copied
        // pilots.
        DontDestroyOnLoad(this.gameObject);
    }



    public void CopyPilots(List<PilotCharacter> pilotsToCopy)
    {
        // Loops over the held list, so pilotsToCopy needs at least as many entries; each held
        // record is changed in place, not replaced.
        for (int i = 0; i < _pilots.Count; i++)
        {
            //copying all the identity of the pilots
            _pilots[i]._beard = pilotsToCopy[i]._beard;
            _pilots[i]._hair = pilotsToCopy[i]._hair;
            _pilots[i]._eyebrows = pilotsToCopy[i]._eyebrows;
            _pilots[i]._eyes = pilotsToCopy[i]._eyes;
            _pilots[i]._face = pilotsToCopy[i]._face;
            _pilots[i]._mouth = pilotsToCopy[i]._mouth;
            _pilots[i]._hairColor = pilotsToCopy[i]._hairColor;
            _pilots[i]._clothesColor = pilotsToCopy[i]._clothesColor;
            _pilots[i]._pilotName = pilotsToCopy[i]._pilotName;
            _pilots[i]._successfulMissions = pilotsToCopy[i]._successfulMissions;
            _pilots[i]._nationality = pilotsToCopy[i]._nationality;
            _pilots[i]._hairStyle = pilotsToCopy[i]._hairStyle;
            _pilots[i]._beardStyle = pilotsToCopy[i]._beardStyle;
            _pilots[i]._personality = pilotsToCopy[i]._personality;
            _pilots[i]._gender = pilotsToCopy[i]._gender;
            _pilots[i]._died = pilotsToCopy[i]._died;
        }
    }

}
