/*
 * Names the menu screens a menu flow can be on.
 */
using UnityEngine;

[System.Serializable]
public enum MenuStep
{
    MainMenu,
    SlotsMenu,
    ConfirmMenu,
    OptionsMenu
}
