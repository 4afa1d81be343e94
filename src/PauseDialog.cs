using UnityEngine;

/**
 * A pause dialog class, instantiated from a prefab.
 **/
public class PauseDialog : MonoBehaviour
{
    public DialogButton ResumeButton;
    public DialogButton HomeButton;
    public DialogButton RestartButton;
	
	/**
	 * Start routine to find dialog buttons in the instantiated prefab for the current scene.
	 * 
	 * This code assumes that the prefab has three child buttons that match the names
	 * ResumeButton, HomeButton, and RestartButton.
	 **/
    void Start()
    {
        // FindChild returns null for a missing child, so a renamed button throws here on the first
        // frame.
        ResumeButton = transform.FindChild("ResumeButton").GetComponent<DialogButton>();
        HomeButton = transform.FindChild("HomeButton").GetComponent<DialogButton>();
        RestartButton = transform.FindChild("RestartButton").GetComponent<DialogButton>();
    }
	
	/**
	 * Toggle pause dialog visibility.
	 **/
    public void SetActive(bool isActive)
    {
        // This hides the whole dialog, so Start and Update stop running while it is hidden.
        gameObject.transform.gameObject.SetActive(isActive);
    }
}
