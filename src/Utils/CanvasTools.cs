/*
 * Fully shows or hides a CanvasGroup: alpha 1 or 0, with clicks and interaction switched together.
 */
using UnityEngine;

public static class CanvasTools
{
    public static void SetCanvasGroupActive(CanvasGroup canvasGroup, bool active)
    {
        canvasGroup.alpha = (active) ? 1 : 0;
        canvasGroup.blocksRaycasts = active;
        canvasGroup.interactable = active;
    }
}
