/*
 * Turns a finished ship and its current pilot into a survival roll. AddToCalculations runs on
 * ShipScript.onShipCalculationsReady with the list [speed, damage, accuracy, weight]. It scores
 * the ship's total stats, applies the pilot's traits (or a flat bonus for strong stats when the
 * pilot has none), adds luck, capped successful missions and the enemy's traits, and records the
 * parts in a ScoreResult. CalculateSuccessOfPilot rolls two dice and stores the result and the
 * pilot's appearance in PilotsOdds at the pilot's list index. A total below 6 marks the pilot as
 * died. _winningChances is the only value kept between calls and is reset to 0 after each roll.
 */
using System.Collections.Generic;
using UnityEngine;

public class WarManager : MonoBehaviour
{
    /// <summary>
    /// _winningChances collects every bonus during one calculation; CalculateSuccessOfPilot sets it
    /// back to 0.
    /// </summary>
    [SerializeField] private int _winningChances, _currentPilotIndex;
    [SerializeField] private GenericPilotAppearance _currentPilotAppearance;
    [SerializeField] private ScoreResult _currentScoreResults;

    void Start()
    {
        ShipScript.onShipCalculationsReady += AddToCalculations;
        PauseMenu.onMainMenuCalled += Deactivate;
        MissionsManager.onEndGameCalled += Deactivate;
    }

    private void Deactivate()
    {
        ShipScript.onShipCalculationsReady -= AddToCalculations;
        PauseMenu.onMainMenuCalled -= Deactivate;
        MissionsManager.onEndGameCalled -= Deactivate;
    }

    /// <summary>
    /// The fields are rebuilt from scratch here, so nothing from the previous pilot's result
    /// carries over.
    /// </summary>
    private void AddToCalculations(List<int> shipAttributes)
    {
        _currentPilotIndex = DiscoverCurrentPilotIndex();
        _currentScoreResults = new ScoreResult();
        _currentPilotAppearance = new GenericPilotAppearance();

        PilotCharacter currentPilot = PilotStats.Instance.GetCurrentPilot();
        int speed = shipAttributes[0];
        int damage = shipAttributes[1];
        int accuracy = shipAttributes[2];
        int weight = shipAttributes[3];
        int luckChange, successfulMissionsChance;
        // Ship score bands by total of the three stats: 12 or less gives -3, 13 gives -2, 14 gives
        // -1, 15 gives 0, 16 gives +1, 17 gives +2, 18 or more gives +3. Example: speed 5, damage
        // 6, accuracy 5 sums to 16, which gives +1.
        int fullShipCalc = speed + damage + accuracy;
        int fullShipAttributesPoints = 0;
        int totalOddsPointsWithTraits = 0;
        int totalEnemyScore = 0;

        // The same amount goes into both totals; it is subtracted again at the pilot-odds step, so
        // the ship band is reported only as _overallShipScore.
        if (fullShipCalc <= 12)
        {
            _winningChances -= 3;
            fullShipAttributesPoints -= 3;
        }
        else if(fullShipCalc == 13)
        {
            _winningChances -= 2;
            fullShipAttributesPoints -= 2;
        }
        else if (fullShipCalc == 14)
        {
            _winningChances -= 1;
            fullShipAttributesPoints -= 1;
        }
        else if (fullShipCalc == 15)
        {
            // 15 leaves the odds as they are
        }
        else if (fullShipCalc == 16)
        {
            _winningChances += 1;
            fullShipAttributesPoints += 1;
        }
        else if (fullShipCalc == 17)
        {
            _winningChances += 2;
            fullShipAttributesPoints += 2;
        }
        else if (fullShipCalc > 17)
        {
            _winningChances += 3;
            fullShipAttributesPoints += 3;
        }

        luckChange = currentPilot._luck;
        // Successful missions count for at most 5. Example: 8 missions gives 5.
        if (currentPilot._successfulMissions <= 5) successfulMissionsChance = currentPilot._successfulMissions;
        else successfulMissionsChance = 5;

        // A pilot with traits gets per-trait adjustments; a pilot with none instead gains +2 for
        // each stat above 6. Example: damage 7, accuracy 6 and speed 8 give +4.
        if (currentPilot._pilotTraits.Count > 0)
        {
            for (int i = 0; i < currentPilot._pilotTraits.Count; i++)
            {
                // Each trait's _attributeToChange is an AttributesToChange whose own
                // _attributeToChange field holds the Attribute kind.
                AttributesToChange currentTrait = currentPilot._pilotTraits[i]._attributeToChange;

                switch (currentTrait._attributeToChange)
                {
                    case Attribute.Scraps:
                        break;
                    case Attribute.Speed:
                        // The medium band is 6 to 7 for speed, damage and accuracy and 9 to 11 for
                        // weight; CalculateWinningChances decides the bonus against it.
                        CalculateWinningChances(currentTrait._higherValue, speed, currentTrait._attributeValue, 6, 7);
                        break;
                    case Attribute.Damage:
                        CalculateWinningChances(currentTrait._higherValue, damage, currentTrait._attributeValue, 6, 7);
                        break;
                    case Attribute.Accuracy:
                        CalculateWinningChances(currentTrait._higherValue, accuracy, currentTrait._attributeValue, 6, 7);
                        break;
                    case Attribute.Weight:
                        CalculateWinningChances(currentTrait._higherValue, weight, currentTrait._attributeValue, 9, 11);
                        break;
                    case Attribute.Luck:
                        luckChange += currentTrait._attributeValue;
                        break;
                    case Attribute.Special:
                        // Special is added after the cap of 5, so traits can push this value above
                        // 5.
                        successfulMissionsChance += currentTrait._attributeValue;
                        break;
                }
            }
        }
        else 
        {
            if (damage > 6)
            {
                _winningChances += 2;
            }
            if (accuracy > 6)
            {
                _winningChances += 2;
            }
            if (speed > 6)
            {
                _winningChances += 2;
            }
        }
        // Enemy traits use the same rules as pilot traits, except for the extra random luck below.
        for (int i = 0; i < EnemyManager.Instance._currentTraits.Count; i++)
        {
            AttributesToChange currentTrait = EnemyManager.Instance._currentTraits[i]._attributeToChange;

            switch (currentTrait._attributeToChange)
            {
                case Attribute.Scraps:
                    break;
                case Attribute.Speed:
                    CalculateWinningChances(currentTrait._higherValue, speed, currentTrait._attributeValue, 6, 7);
                    break;
                case Attribute.Damage:
                    CalculateWinningChances(currentTrait._higherValue, damage, currentTrait._attributeValue, 6, 7);
                    break;
                case Attribute.Accuracy:
                    CalculateWinningChances(currentTrait._higherValue, accuracy, currentTrait._attributeValue, 6, 7);
                    break;
                case Attribute.Weight:
                    CalculateWinningChances(currentTrait._higherValue, weight, currentTrait._attributeValue, 9, 11);
                    break;
                case Attribute.Luck:
                    luckChange += currentTrait._attributeValue;
                    // The integer Random.Range excludes its maximum. Example: luck value 3 adds 3
                    // plus a random 0, 1 or 2.
                    if(currentTrait._attributeValue > 0) luckChange += Random.Range(0, currentTrait._attributeValue);
                    break;
                case Attribute.Special:
                    successfulMissionsChance += currentTrait._attributeValue;
                    break;
            }
        }
        // Removing the ship band leaves only the trait and no-trait bonuses in the pilot's odds.
        totalOddsPointsWithTraits = _winningChances - fullShipAttributesPoints;

        _winningChances += luckChange + successfulMissionsChance;
        totalOddsPointsWithTraits += luckChange + successfulMissionsChance;
        // The enemy score is taken straight from the enemy difficulty, with no adjustment.
        totalEnemyScore = EnemyManager.Instance._difficulty;
        _currentScoreResults._overallShipScore = fullShipAttributesPoints;
        _currentScoreResults._pilotOdds = totalOddsPointsWithTraits;
        _currentScoreResults._enemyScore = totalEnemyScore;
        CalculateSuccessOfPilot();
    }

    /// <summary>
    /// A pilot is matched by PilotCharacter reference against PilotStats' list. If no match is
    /// found, 0 is returned, so the results go to the first slot.
    /// </summary>
    private int DiscoverCurrentPilotIndex()
    {
        PilotCharacter currentPilot = PilotStats.Instance.GetCurrentPilot();
        List<GameObject> pilots = PilotStats.Instance.GetPilots();

        for(int i = 0; i < pilots.Count; i++)
        {
            if(currentPilot == pilots[i].GetComponent<PilotCharacter>())
            {
                return i;
            }
        }

        return 0;
    }

    private void CalculateSuccessOfPilot()
    {
        // The integer Random.Range gives 0 to 5; the increments turn each die into 1 to 6.
        int dice1 = Random.Range(0, 6);
        int dice2 = Random.Range(0, 6);
        dice1++;
        dice2++;

        _currentScoreResults._dice1Score = dice1;
        _currentScoreResults._dice2Score = dice2;
        // ScoreResult is a struct, so the stored entry is a copy and does not change with later
        // edits to _currentScoreResults.
        PilotsOdds.Instance._scoreResults[DiscoverCurrentPilotIndex()] = _currentScoreResults;
        AssignGenericPilotAppearance();

        // The pilot survives only if enemy score + ship score + pilot odds + both dice reach at
        // least 6. Example: 3 + (-1) + 0 + 1 + 2 = 5, so the pilot is marked died.
        if ((_currentScoreResults._enemyScore + _currentScoreResults._overallShipScore + _currentScoreResults._pilotOdds + dice1 + dice2) < 6)
        {
            PilotStats.Instance.GetCurrentPilot()._died = true;
        }
        else
        {
            Debug.Log("PILOTO SOBREVIVEU");
        }

        // Only _winningChances is reset; the other totals are locals of AddToCalculations.
        _winningChances = 0;
    }

    /// <summary>
    /// Copies the current pilot's portrait data into the struct and stores it at the same index as
    /// the score result.
    /// </summary>
    private void AssignGenericPilotAppearance()
    {
        PilotCharacter currentPilot = PilotStats.Instance.GetCurrentPilot();
        _currentPilotAppearance._beard = currentPilot._beard;
        _currentPilotAppearance._clothesColor = currentPilot._clothesColor;
        _currentPilotAppearance._countryName = currentPilot._nationality._countryName;
        _currentPilotAppearance._eyebrows = currentPilot._eyebrows;
        _currentPilotAppearance._eyes = currentPilot._eyes;
        _currentPilotAppearance._face = currentPilot._face;
        _currentPilotAppearance._flag = currentPilot._nationality._countryFlag;
        _currentPilotAppearance._gender = currentPilot._gender;
        _currentPilotAppearance._hair = currentPilot._hair;
        _currentPilotAppearance._hairColor = currentPilot._hairColor;
        _currentPilotAppearance._mouth = currentPilot._mouth;
        _currentPilotAppearance._name = currentPilot._pilotName;
        _currentPilotAppearance._nationality = currentPilot._nationality;
        _currentPilotAppearance._successfulMissions = currentPilot._successfulMissions;
        PilotsOdds.Instance._charactersToRoll[DiscoverCurrentPilotIndex()] = _currentPilotAppearance;
    }

    /// <summary>
    /// With higherValue set, a stat inside the medium band adds the trait value, and a stat above
    /// the band adds the value moved one step further from zero. A stat below the band adds
    /// nothing; the lower-value case mirrors this. Examples with value 2: speed 6 adds 2, speed 9
    /// adds 3, speed 4 adds 0. Value -2 above the band adds -3, and value 0 above the band adds +1.
    /// </summary>
    private void CalculateWinningChances(bool higherValue, int comparative, int value, int mediumMinValue, int mediumMaxValue)
    {
        if (higherValue)
        {
            if (comparative >= mediumMinValue && comparative <= mediumMaxValue)
            {
                _winningChances += value;
            }
            else if (comparative > mediumMaxValue)
            {
                if (value < 0)
                {
                    _winningChances += value - 1;
                }
                else
                {
                    _winningChances += value + 1;
                }
            }
        }
        else
        {
            if (comparative >= mediumMinValue && comparative <= mediumMaxValue)
            {
                _winningChances += value;
            }
            else if (comparative < mediumMinValue)
            {
                if (value < 0)
                {
                    _winningChances += value - 1;
                }
                else
                {
                    _winningChances += value + 1;
                }
            }
        }
    }
}
