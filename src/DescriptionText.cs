using UnityEngine;

public partial class DescriptionText : MonoBehaviour {
    public string text;

    public string GetText()
    {
        return text;
    }
}
