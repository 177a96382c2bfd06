/*
 * Editor-created mission asset with text, splash art, win and loss thresholds, and a difficulty
 * level that loading copies to the enemy manager.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Mission", menuName ="Missions/Create New Mission")]
public class Mission : ScriptableObject
{
    [TextArea]
    public string _missionName;

    [TextArea]
    public string _missionDescription;

    public Sprite _missionSplashArt;

    public int _winsNeededToSucceed;
    public int _loosesNeededToFail;

    public int _difficultyLevel;
}
