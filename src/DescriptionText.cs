/*
 * Stores a string that RayCastHighlight shows in the description UI on selection.
 */
using UnityEngine;

public class DescriptionText : MonoBehaviour {
    public string text;

    public string GetText()
    {
        return text;
    }
}
