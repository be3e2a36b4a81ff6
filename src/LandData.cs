/*
 * Per-land asset whose decorPrefab names another Resources entry.
 */
using UnityEngine;

public class LandData : ScriptableObject
{
    public string decorPrefab;
}
