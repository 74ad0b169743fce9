/*
 * Marker component; SelectedPRG finds it by type and shows or hides its object as the load button.
 */
using UnityEngine;

public class PrgInsertButton : MonoBehaviour
{
}
