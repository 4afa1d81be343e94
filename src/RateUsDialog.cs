/*
 * Controls the rate-us dialog. Start finds its two buttons by child name, Enable and Disable
 * switch both buttons together, and SetActive shows or hides the whole dialog object.
 */
using UnityEngine;

public class RateUsDialog : MonoBehaviour
{
	public DialogButton RateUsButton;

	public DialogButton RateLaterButton;

	private void Start()
	{
		this.RateUsButton = base.transform.FindChild("RateButton").GetComponent<DialogButton>();
		this.RateLaterButton = base.transform.FindChild("RateLaterButton").GetComponent<DialogButton>();
	}

	public void Disable()
	{
		// Unity's bool conversion skips a button that is unassigned or destroyed.
		if (this.RateUsButton)
		{
			this.RateUsButton.SetActive(false);
		}
		if (this.RateLaterButton)
		{
			this.RateLaterButton.SetActive(false);
		}
	}

	public void Enable()
	{
		if (this.RateUsButton)
		{
			this.RateUsButton.SetActive(true);
		}
		if (this.RateLaterButton)
		{
			this.RateLaterButton.SetActive(true);
		}
	}

	public void SetActive(bool isActive)
	{
		base.transform.gameObject.SetActive(isActive);
	}
}
