/*
 * Serializable list of region identifiers; each name is one enum value, numbered in declaration
 * order from zero.
 */
using UnityEngine;

[System.Serializable]
public enum Region 
{ 
    Brazil,
    America,
    France,
    FrenchGerman,
    Nordic,
    Germanic,
    Italy,
    Spanish,
    Greek,
    Arab,
    African,
    Israeli,
    Japan,
    China,
    Korea,
    English,
    Asian,
    Slavic,
    Polish,
    Turkish,
    Portuguese,
    ArabEuropean,
    Canada
}
