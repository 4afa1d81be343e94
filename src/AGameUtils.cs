using UnityEngine;

public class AGameUtils
{
	public static void rateUsLink()
	{
		Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
	}

	public static void SendFeedbackMail()
	{
		Application.OpenURL("mailto:?subject=Feedback");
	}
}
