/*
 * Per-pilot result filled by WarManager: score components plus both dice rolls.
 */
using UnityEngine;

[System.Serializable]
public struct ScoreResult
{
    public int _pilotOdds, _overallShipScore, _enemyScore;
    public int _dice1Score, _dice2Score;
}
