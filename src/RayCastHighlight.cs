/*
 * Highlights the tagged object at the centre of the player's camera view. A raycast finds the
 * object, its renderer gets the highlight material, and its description fills a UI Text tagged
 * Description. Each frame, Update chooses between Select and Deselect from the raycast result and
 * the current selection in currSelected.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RayCastHighlight : MonoBehaviour
{
    public string selectableTag = "Selectable";
    public GameObject player;

    /// <summary>
    /// Maps each object tagged at Start to whether it is highlighted, and Select adds any object it
    /// picks that is not already there.
    /// </summary>
    private Dictionary<GameObject, bool> currentlySelected;
    private GameObject currSelected;
    private Transform selectedObject;

    void Start()
    {
        currentlySelected = new Dictionary<GameObject, bool>();
        GameObject[] selectable = GameObject.FindGameObjectsWithTag(selectableTag);

        foreach (GameObject s in selectable)
        {
            currentlySelected.Add(s, false);
        }
    }


    private void Update()
    {
        if(Check(CreateRay()) && !currSelected)
        {
            Select();
        }
        else if ((!Check(CreateRay()) || selectedObject.gameObject != currSelected) && currSelected && currentlySelected[currSelected])
        {
            Deselect();
        }
    }

    private Ray CreateRay()
    {
        // Uses the Camera on the player's third child, index 2, and aims through the middle of the
        // screen.
        return player.transform.GetChild(2).GetComponent<Camera>().
            ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
    }

    private bool Check(Ray ray)
    {
        selectedObject = null;

        if(Physics.Raycast(ray, out RaycastHit hitInfo))
        {
            Transform objectHit = hitInfo.transform;

            if(objectHit.CompareTag(selectableTag))
            {
                selectedObject = objectHit;
                return true;
            }
        }

        return false;
    }

    private void Deselect()
    {
        currentlySelected[currSelected] = false;
        var Render = currSelected.GetComponent<Renderer>();

        if(Render != null)
        {
            Render.material = 
                currSelected.GetComponent<MaterialSwitch>().GetDefault();
        }

        currSelected = null;

        GameObject.FindGameObjectWithTag("Description").GetComponent<Text>().text = "";
    }

    private void Select()
    {
        currSelected = selectedObject.gameObject;
        currentlySelected[currSelected] = true;

        var Render = currSelected.GetComponent<Renderer>();

        if (Render != null)
        {
            Render.material =
                currSelected.GetComponent<MaterialSwitch>().GetHighlight();
        }

        GameObject.FindGameObjectWithTag("Description").GetComponent<Text>().text = currSelected.GetComponent<DescriptionText>().GetText();
    }
}
