/*
 * Plain serializable RGBA colour stored as four float components.
 */
using UnityEngine;

[System.Serializable]
public struct GenericColor
{
    public float r, g, b, a;
}
