/*
 * Static helpers that scale layout values made for a 960x640 reference screen to the current
 * screen. They also check the back key and internet reachability.
 */
using UnityEngine;

public class Utils
{
	/// <summary>
	/// Maps a reference X to pixels: 480 is 50 percent of 960, so it becomes 640 on a screen 1280
	/// wide. percX computes the same value.
	/// </summary>
	public static float getX(float valX)
	{
		float percent = valX / 960f * 100f;
		return percent / 100f * Screen.width;
	}

	/// <summary>
	/// Does the same mapping for Y against a height of 640; percY is identical.
	/// </summary>
	public static float getY(float valY)
	{
		float percent = valY / 640f * 100f;
		return percent / 100f * Screen.height;
	}

	public bool isBackKeyPressed()
	{
		return Input.GetKeyDown(KeyCode.Escape);
	}

	public static float percX(float valX)
	{
		float percent = valX / 960f * 100f;
		return percent / 100f * Screen.width;
	}

	public static float percY(float valY)
	{
		float percent = valY / 640f * 100f;
		return percent / 100f * Screen.height;
	}

	/// <summary>
	/// Scales x by the ratio of the screen aspect to the 3:2 reference aspect. On 1920x1080, x=3
	/// becomes 3*640/960*1920/1080, about 3.56; y and z are unchanged.
	/// </summary>
	public static Vector3 getVector3(Vector3 vect)
	{
		vect.x = vect.x * 640f / 960f * Screen.width / Screen.height;
		return vect;
	}

	/// <summary>
	/// Applies the same aspect correction to the local X scale and local X position, so the object
	/// widens on screens wider than 3:2.
	/// </summary>
	public static void makeMultiresObject(Transform obj)
	{
		float x = obj.localScale.x;
		float y = obj.localScale.y;
		// scaleY is computed but never applied; only x scale and x position change.
		float scaleX = x * 640f / 960f * Screen.width / Screen.height;
		float scaleY = y * 960f / 640f * Screen.width / Screen.height;
		obj.localScale = new Vector3(scaleX, obj.localScale.y, obj.localScale.z);
		float positionX = obj.localPosition.x * 640f / 960f * Screen.width / Screen.height;
		obj.localPosition = new Vector3(positionX, obj.localPosition.y, obj.localPosition.z);
	}

	public static float getMultiObjectX(Transform obj)
	{
		float x = obj.localScale.x;
		return x * 640f / 960f * Screen.width / Screen.height;
	}

	/// <summary>
	/// Multiplies by 1.5 and then by the screen aspect, so on a 3:2 screen a y scale of 1 gives
	/// 2.25.
	/// </summary>
	public static float getMultiObjectY(Transform obj)
	{
		float y = obj.localScale.y;
		return y * 960f / 640f * Screen.width / Screen.height;
	}

	public static float getMultiObjPosX(float x)
	{
		return x * 640f / 960f * Screen.width / Screen.height;
	}

	public static bool isInternetConnected()
	{
		// Returns true on a mobile data or local network connection, and false when the device
		// reports NotReachable.
		return Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
	}
}
