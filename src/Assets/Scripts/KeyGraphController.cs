/*
 * Adds an alternate-key hotspot to a keyboard key: hovering shows a highlight mesh and light with
 * a hint naming the combination, and pressing sends the key with CBM or SHIFT held through the
 * linked KeyboardKeyController. Start hides the highlight, fills altKeyName from an object name
 * when it is empty, and wires pointer events through a CustomRightClickFilterEventTrigger.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class KeyGraphController : MonoBehaviour
{
    public KeyboardKeyController keyController;
    public GameObject graph;
    public GameObject graphLightGameObject;
    public Light graphLight;
	/// <summary>
	/// Modifier label shown in the hint; PointerDown acts only on "CBM" and "SHIFT".
	/// </summary>
	public string altKeyName;
    
    private GameController gameController;
    private EventTrigger trigger;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        if (graph)
        {
            graph.GetComponent<MeshRenderer>().enabled = false;
        }     
        
		if (graphLight) {
            graphLight.enabled = false;
		}
		
		// When left empty, it is filled by StringUtil.GetStringAfterLastUnderscore from the
		// graph's name, or failing that from the light object's name.
		if (graph && altKeyName == "") {
            altKeyName = StringUtil.GetStringAfterLastUnderscore(graph.name);
		}
		
		if (graphLightGameObject && altKeyName == "") {
            altKeyName = StringUtil.GetStringAfterLastUnderscore(graphLightGameObject.name);
		}

        // Added at runtime; pointer up is routed to PointerDown(false), so releasing the mouse
        // sends the key release.
        trigger = gameObject.AddComponent<CustomRightClickFilterEventTrigger>();

        // Pointer Enter
        EventTrigger.Entry entry1 = new EventTrigger.Entry();
        entry1.eventID = EventTriggerType.PointerEnter;
        entry1.callback.AddListener((eventData) => { PointerEnter(); });

        // Pointer Exit
        EventTrigger.Entry entry2 = new EventTrigger.Entry();
        entry2.eventID = EventTriggerType.PointerExit;
        entry2.callback.AddListener((eventData) => { PointerExit(); });  

        // Pointer Down
        EventTrigger.Entry entry3 = new EventTrigger.Entry();
        entry3.eventID = EventTriggerType.PointerDown;
        entry3.callback.AddListener((eventData) => { PointerDown(true); });          

        // Pointer Release
        EventTrigger.Entry entry4 = new EventTrigger.Entry();
        entry4.eventID = EventTriggerType.PointerUp;
        entry4.callback.AddListener((eventData) => { PointerDown(false); });  

        trigger.triggers.Add(entry1);
        trigger.triggers.Add(entry2);
        trigger.triggers.Add(entry3);
        trigger.triggers.Add(entry4);      
    }	
	
    /// <summary>
    /// Shows or hides both highlight objects together; either may be unassigned.
    /// </summary>
    public void SetActive(bool active) 
    {
        if (graph)
        {
            graph.SetActive(active);
        }
        if (graphLightGameObject)
        {
            graphLightGameObject.SetActive(active);
        }
    }

    public void PointerEnter()
    {
        if (graph)
        {
            graph.GetComponent<MeshRenderer>().enabled = true;
        }
        if (graphLight)
        {
            graphLight.enabled = true;
        }
        // Names the combination while hovering, e.g. "Press: SHIFT + " followed by the key name.
        gameController.SetMouseLeftClickText("Press: " + altKeyName + " + " + keyController.keyName);        
    }

    public void PointerExit()
    {
        if (graph)
        {
            graph.GetComponent<MeshRenderer>().enabled = false;
        }
        if (graphLight)
        {
            graphLight.enabled = false;
        }
        // Restores the plain key hint rather than erasing the text.
        gameController.SetMouseLeftClickText("Press: " + keyController.keyName);
    }

    /// <summary>
    /// Any other altKeyName value ignores the press.
    /// </summary>
    public void PointerDown(bool down)
    {
        switch (altKeyName)
        {
            case "CBM":
                keyController.KeyMouseWithLeftCtrl(down);
                break;
            case "SHIFT":
                keyController.KeyMouseClickWithShift(down);
                break;
        }
    }
}
