/*
 * Scrolls a space backdrop leftwards: while _planetsSwtich is on, Update moves three planets at
 * their own speeds and every star at _starSpeed, scaled by frame time. A star that reaches x 0.7
 * jumps back to x 8.5 at a random height. A planet past x -1.4 respawns at x 10.5 with a new
 * random height, size, sprite, tint, flip and speed. RefreshPlanets rerolls every planet at once
 * and turns scrolling on, and ChangePlanetSwitch lets other code pause or resume it.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlanetManager : MonoBehaviour
{
    public List<GameObject> _planets;
    public List<Transform> _stars;
    /// <summary>
    /// Needs one entry per planet index; RefreshPlanets rebuilds it to match _planets.
    /// </summary>
    public List<float> _planetsSpeeds;
    public List<Sprite> _planetSprites;

    public float _starSpeed;
    public bool _planetsSwtich;

    private void Start()
    {
        _planetsSwtich = false;
        RefreshPlanets();
        RandomizeStarsSizes();
    }

    private void Update()
    {
        if(_planetsSwtich == true)
        {        
            // Only indexes 0 to 2 are moved here, so _planets and _planetsSpeeds need at least
            // three entries.
            _planets[0].transform.localPosition += new Vector3(-1, 0, 0) * _planetsSpeeds[0] * Time.deltaTime;
            _planets[1].transform.localPosition += new Vector3(-1, 0, 0) * _planetsSpeeds[1] * Time.deltaTime;
            _planets[2].transform.localPosition += new Vector3(-1, 0, 0) * _planetsSpeeds[2] * Time.deltaTime;

            foreach(Transform star in _stars)
            {
                star.transform.localPosition += new Vector3(-1, 0, 0) * _starSpeed * Time.deltaTime;
                if(star.localPosition.x <= 0.7f)
                {
                    RefreshSpecificStar(star);
                }
            }

            CheckIfPlanetIsOutOfBorders();
        }
    }

    private void RandomizeStarsSizes()
    {
        for(int i = 0; i < _stars.Count; i++)
        {
            // Float Random.Range includes both ends, and the same value sets x and y so each star
            // keeps its aspect.
            float tempStarSize = Random.Range(0.01f, 0.035f);
            _stars[i].localScale = new Vector3(tempStarSize, tempStarSize, 0);
        }
    }

    public void RefreshPlanets()
    {
        _planetsSpeeds.Clear();

        for(int i = 0; i < _planets.Count; i++)
        {
            float tempSpeed = Random.Range(0.05f, 0.2f);
            // The Add creates slot i, which RefreshSpecificPlanet then overwrites with a value
            // between 0.05 and 0.8.
            _planetsSpeeds.Add(tempSpeed);
            RefreshSpecificPlanet(_planets[i], i);
        }

        _planetsSwtich = true;
    }

    private void RefreshSpecificStar(Transform starToChange)
    {
        // The new x lies well to the right of the 0.7 wrap line, so the star crosses the scene
        // again before its next wrap; y is picked between -1.5 and 3.6.
        starToChange.localPosition = new Vector3(8.5f, Random.Range(-1.5f, 3.6f), 0f);
    }

    private void RefreshSpecificPlanet(GameObject planetToChange, int indexToChange)
    {
        planetToChange.transform.localPosition = new Vector3(10.5f, Random.Range(-2.5f, 2.5f), 0f);

        float randomScale = Random.Range(0.15f, 1f);
        planetToChange.transform.localScale = new Vector3(randomScale, randomScale, 0);

        // Integer Random.Range excludes the upper bound, so any index from 0 to Count - 1 can be
        // picked.
        planetToChange.GetComponent<SpriteRenderer>().sprite = _planetSprites[Random.Range(0, _planetSprites.Count)];
        planetToChange.GetComponent<SpriteRenderer>().color = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f), 1);

        // The integer range 0 to 3 picks one of four flip combinations with equal chance.
        switch (Random.Range(0, 4))
        {
            case 0:
                planetToChange.GetComponent<SpriteRenderer>().flipX = false;
                planetToChange.GetComponent<SpriteRenderer>().flipY = false;
                break;
            case 1:
                planetToChange.GetComponent<SpriteRenderer>().flipX = true;
                planetToChange.GetComponent<SpriteRenderer>().flipY = false;
                break;
            case 2:
                planetToChange.GetComponent<SpriteRenderer>().flipX = false;
                planetToChange.GetComponent<SpriteRenderer>().flipY = true;
                break;
            case 3:
                planetToChange.GetComponent<SpriteRenderer>().flipX = true;
                planetToChange.GetComponent<SpriteRenderer>().flipY = true;
                break;
            default:
                planetToChange.GetComponent<SpriteRenderer>().flipX = false;
                planetToChange.GetComponent<SpriteRenderer>().flipY = false;
                break;
        }

        _planetsSpeeds[indexToChange] = Random.Range(0.05f, 0.8f);
    }

    private void CheckIfPlanetIsOutOfBorders()
    {
        for(int i = 0; i < _planets.Count; i++)
        {
            // The check runs after the move in Update, so a planet respawns in the same frame it
            // crosses x -1.4.
            if(_planets[i].transform.localPosition.x <= -1.4f)
            {
                RefreshSpecificPlanet(_planets[i], i);
            }
        }
    }

    public void ChangePlanetSwitch(bool newState)
    {
        // False freezes planets and stars in place, and respawn checks also stop because they run
        // inside the same branch of Update.
        _planetsSwtich = newState;
    }
}
