/*
 * Names the three ship slots a part can occupy.
 */
using UnityEngine;

public enum ShipPart
{
    Body,
    Turbo,
    Gun
}
