/*
 * Builds the end-of-round screen from values in PlayerPrefs and sends the player on to another
 * scene. Start wires each DialogButton's TouchDown_Click_Event to a listener, updates counters and
 * ad display, then reads the "GameOver" string and runs at most one of three branches: "TimeUp",
 * "Crash" or "LevelComplete". Each branch plays a clip and rearranges which buttons are visible
 * and where they sit. The level-complete branch also writes earnings and level unlocks back to
 * PlayerPrefs. The listeners then load the next scene, and some of them write the "Level" or
 * "RateUs" values first.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour
{
    public GameObject crash;
    public GameObject timeUp;
    public GameObject levelComplete;
    public Camera main;
    public GameObject buttons;
    public GameObject restartButton;
    public GameObject mainMenuButton;
    public GameObject restartButtontime;
    public GameObject nextButton;
    public GameObject loading;
    public GameObject earningTxt;
    public GameObject totalEarningTxt;
    public GameObject timeTxt;
    public GameObject levelTxt;
    public GameObject dialog;
    public GameObject dialogYesButton;
    public GameObject dialogNoButton;
    public GameObject dialogFeedbackButton;
    public GameObject removeAds;

    public GameObject camera;
    public AudioClip levelCompleteClip;
    public AudioClip gameOverClip;
    public AudioClip click;
    private AudioSource mAudioSource1;
    private AudioSource mAudioSource2;
    public AudioSource effectAudioSource;
    public int totalEarning;
    public static int count = 1;

    /// <summary>
    /// Counts level completions for the rating prompt and is static, so it keeps its value across
    /// scene loads for the life of the process.
    /// </summary>
    public static int rate = 1;

    private RaycastHit hit;
	private Ray myRay;

    public GameObject LevelCompleteObject;



    void OnApplicationQuit()
    {
        Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");       
    }

	// Use this for initialization
	void Start()
    {
        // Both restart buttons share one listener, so either of them reloads "GamePlay".
        restartButtontime.GetComponent<DialogButton>().TouchDown_Click_Event += restartButton_OnClickListener;
        restartButton.GetComponent<DialogButton>().TouchDown_Click_Event += restartButton_OnClickListener;
        mainMenuButton.GetComponent<DialogButton>().TouchDown_Click_Event += homeButton_OnClickListener;
        dialogYesButton.GetComponent<DialogButton>().TouchDown_Click_Event += rate_yes_Button_OnClickListener;
        dialogNoButton.GetComponent<DialogButton>().TouchDown_Click_Event += rate_no_Button_OnClickListener;
        dialogFeedbackButton.GetComponent<DialogButton>().TouchDown_Click_Event += rate_feedback_Button_OnClickListener;
        nextButton.GetComponent<DialogButton>().TouchDown_Click_Event += nextButton_OnClickListener;

		GameConstants.gamePlayCount ++;

        


        // Ads are shown only while the remove-ads preference reads 0, which is also its value when
        // the key was never set.
        if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) == 0)
        {
            MoPubAds.showBanner();
            MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        }
        
        timeTxt.transform.GetComponent<TextMesh>().text = " "+PlayerPrefs.GetInt("Time") + " Sec";
        earningTxt.transform.GetComponent<TextMesh>().text = " "+PlayerPrefs.GetInt("Earning") + " $";

        // Find returns only active objects, so an active object named "LevelComplete" must be in
        // the scene when Start runs, or the SetActive calls below have no target.
        LevelCompleteObject = GameObject.Find("LevelComplete");
        Debug.Log("Game Over Status "+ PlayerPrefs.GetString("GameOver"));

        //Time's Up
        if (PlayerPrefs.GetString("GameOver") == "TimeUp")
        {
            if(PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) != 1)
            {
            }

            // Each branch adds its own AudioSource; the three compared strings differ, so at most
            // one source is added per Start.
            mAudioSource1 = gameObject.AddComponent<AudioSource>();
            mAudioSource1.clip = gameOverClip;
            mAudioSource1.Play();

            timeUp.SetActive(true);
            nextButton.SetActive(false);
            restartButton.SetActive(true);
            
            // The next button is hidden, so the restart button moves into its slot.
            restartButton.transform.position = nextButton.transform.position;
            LevelCompleteObject.SetActive(false);
            // The shown sprite and both DialogButton sprites are loaded from the Resources paths
            // "2D/restart" and "2D/restart-pressed".
            restartButton.GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("2D/restart", typeof(Sprite));
            restartButton.GetComponent<DialogButton>().texture1 = (Sprite)Resources.Load("2D/restart", typeof(Sprite)); 
            restartButton.GetComponent<DialogButton>().texture2 = (Sprite)Resources.Load("2D/restart-pressed", typeof(Sprite));
            
        }

        //Crash
        if (PlayerPrefs.GetString("GameOver") == "Crash")
        {
            mAudioSource1 = gameObject.AddComponent<AudioSource>();
            mAudioSource1.clip = gameOverClip;
            mAudioSource1.Play();

            restartButtontime.SetActive(false);
            nextButton.SetActive(false);
            restartButton.GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("2D/restart", typeof(Sprite));
            restartButton.GetComponent<DialogButton>().texture1 = (Sprite)Resources.Load("2D/restart", typeof(Sprite));
            restartButton.GetComponent<DialogButton>().texture2 = (Sprite)Resources.Load("2D/restart-pressed", typeof(Sprite));

            restartButton.transform.position = nextButton.transform.position;
            LevelCompleteObject.SetActive(false);
            crash.SetActive(true);
        }

        //Level Complete

        if (PlayerPrefs.GetString("GameOver") == "LevelComplete")
        {

            mAudioSource1 = gameObject.AddComponent<AudioSource>();
            mAudioSource1.clip = levelCompleteClip;
            mAudioSource1.Play();

            // Adds this round's earning to the stored total; for example, a total of 500 and an
            // earning of 120 save 620.
            totalEarning = PlayerPrefs.GetInt("TotalEarning") + PlayerPrefs.GetInt("Earning");
            PlayerPrefs.SetInt("TotalEarning",totalEarning);
            levelTxt.transform.GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("Level");
            PlayerPrefs.Save();

           restartButtontime.SetActive(false);
        

            // Only finishing the highest unlocked level unlocks another: with UnlockedLevel 3,
            // finishing level 3 stores 4, while replaying level 2 changes nothing.
            if (PlayerPrefs.GetInt("UnlockedLevel") == PlayerPrefs.GetInt("Level"))
            {
                PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
            }

            // rate starts at 1 and rises to 2, 3 and then 4 on the third completion, when the
            // dialog may open and rate resets. The prompt can therefore come on every third
            // completion until "RateUs" is set.
            rate++;
            if (rate == 4)
            {
                if (PlayerPrefs.GetInt("RateUs") == 0)
                {
                    dialog.SetActive(true);
                }
                rate = 1;
            }

            if (PlayerPrefs.GetInt("Level") < GameConstants.totalLevels )
            {
                levelComplete.SetActive(true);
            }

            // At level 10 the next button is hidden, and restartButtontime takes its place with
            // the restart sprites.
            if (PlayerPrefs.GetInt("Level") == 10)
            {
                restartButton.GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("2D/restart", typeof(Sprite));
                restartButton.GetComponent<DialogButton>().texture1 = (Sprite)Resources.Load("2D/restart", typeof(Sprite));
                restartButton.GetComponent<DialogButton>().texture2 = (Sprite)Resources.Load("2D/restart-pressed", typeof(Sprite));
                levelComplete.SetActive(true);
                restartButtontime.SetActive(true);
                restartButtontime.transform.position = nextButton.transform.position;
                restartButton.SetActive(false);
                nextButton.SetActive(false);
            }


            // The time-up and crash branches hide this object, so it is turned back on here.
            LevelCompleteObject.SetActive(true);
        }

        // Runs after the level-complete branch, so the total it shows already includes this
        // round's earning.
        totalEarningTxt.transform.GetComponent<TextMesh>().text   = " "+PlayerPrefs.GetInt("TotalEarning") + " $";
	}

    void Update()
    {
        // Checked every frame, so the remove-ads object hides as soon as the preference becomes 1.
        // The activeSelf test stops SetActive from being called again once it is hidden.
        if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) == 1)
        {
            if(removeAds.activeSelf)
                removeAds.SetActive(false);
        }
    }

    /// <summary>
    /// Matches the hit collider's object against each button in turn. Every hit plays the click
    /// sound, even when no button matches.
    /// </summary>
    void buttonFunctions(RaycastHit mhit)
    {
        effectAudioSource.PlayOneShot(click);
        //Restart Button
        if (mhit.collider.gameObject == restartButton.gameObject)
        {
            loading.SetActive(true);
            Application.LoadLevel("GamePlay");
        }

        if (mhit.collider.gameObject == restartButtontime.gameObject)
        {
            loading.SetActive(true);
            Application.LoadLevel("GamePlay");
        }

        //Main Menu Button
        if (mhit.collider.gameObject == mainMenuButton.gameObject)
        {
            // Loads the scene at build index 1, as the home listener does.
            Application.LoadLevel(1);
        }

        //Next Button
        if (mhit.collider.gameObject == nextButton.gameObject && PlayerPrefs.GetInt("Level") < GameConstants.totalLevels)
        {
            loading.SetActive(true);
            PlayerPrefs.SetInt("Level",PlayerPrefs.GetInt("Level")+1);
            Application.LoadLevel("GamePlay");
        }

        if (mhit.collider.gameObject == dialogYesButton.gameObject)
        {
            dialog.SetActive(false);
            AGameUtils.rateUsLink();
            PlayerPrefs.SetInt("RateUs", 1);
            PlayerPrefs.Save();
        }
        if (mhit.collider.gameObject == dialogNoButton.gameObject)
        {
            dialog.SetActive(false);
        }
    }

    public void homeButton_OnClickListener(GameObject sender)
    {
        Application.LoadLevel(1);
    }
    public void restartButton_OnClickListener(GameObject sender)
    {
        loading.SetActive(true);
        Application.LoadLevel("GamePlay");
    }
    /// <summary>
    /// For example, with Level 4 and totalLevels above 4, it stores 5 and loads "GamePlay". At the
    /// limit, a tap does nothing.
    /// </summary>
    public void nextButton_OnClickListener(GameObject sender)
    {
        if (PlayerPrefs.GetInt("Level") < GameConstants.totalLevels)
        {
            loading.SetActive(true);
            PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
            Application.LoadLevel("GamePlay");
        }

    }
    public void rate_yes_Button_OnClickListener(GameObject sender)
    {
        dialog.SetActive(false);
        // Setting "RateUs" to 1 and saving it keeps the dialog check in Start from opening the
        // dialog again.
        AGameUtils.rateUsLink();
        PlayerPrefs.SetInt("RateUs", 1);
        PlayerPrefs.Save();

    }
    public void rate_no_Button_OnClickListener(GameObject sender)
    {
        dialog.SetActive(false);
    }
    public void rate_feedback_Button_OnClickListener(GameObject sender)
    {
        // Feedback does not set "RateUs", so the dialog can still open on a later third
        // completion.
        dialog.SetActive(false);
        AGameUtils.SendFeedbackMail();

    }
}
