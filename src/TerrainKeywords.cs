/*
 * Holds an Inspector-set flag marking a piece of terrain as dangerous.
 */
using UnityEngine;

public class TerrainKeywords : MonoBehaviour
{
    [SerializeField]
    bool dangerous;
}
