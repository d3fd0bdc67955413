/*
 * Holds two materials that RayCastHighlight swaps onto an object's renderer when it is selected
 * and deselected.
 */
using UnityEngine;

public class MaterialSwitch : MonoBehaviour {
    public Material defaultMaterial;
    public Material highlightMaterial;

    public Material GetDefault()
    {
        return defaultMaterial;
    }

    public Material GetHighlight()
    {
        return highlightMaterial;
    }
}
