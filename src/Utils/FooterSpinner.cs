/*
 * Shows or hides the footer spinner icon, which is hidden at Start, and ignores calls when no icon
 * is assigned.
 */
using UnityEngine;

public class FooterSpinner : MonoBehaviour
{
	public GameObject spinnerIcon;

    void Start()
    {
		SetSpinnerActive(false);
    }

	public void SetSpinnerActive(bool active)
	{
		if (spinnerIcon)
		{
			spinnerIcon.SetActive(active);
		}
	}
}
