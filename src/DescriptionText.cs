using UnityEngine;

public partial class DescriptionText : MonoBehaviour {
    public string GetText()
    {
        return text;
    }
}
