using UnityEngine;

// Marks a GUI button that GuiController shows and hides.
public class Activateable : MonoBehaviour
{
}
