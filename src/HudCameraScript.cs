/*
 * Runs the in-level HUD. It turns mouse clicks or touches on HUD colliders into speed, steering
 * and nitro values on vControl, counts the level clock and lives down, and sends play to the "Game
 * Over" scene with its results written to PlayerPrefs. Start reads the chosen level from
 * PlayerPrefs to set time, lives and objective text before the clock runs. Each Update runs
 * gameCalculation first, then polls the three timers, then raycasts input through HudCamera, and
 * last redraws the time bar and lives count. pauseFunction and resumeFunction freeze and restore
 * tagged vehicles, their animators, the truck's audio sources and Time.timeScale as a pair.
 */
using System.Collections.Generic;
using UnityEngine;

public class HudCameraScript : MonoBehaviour 
{	
	//------HUD Items-------
	public Camera HudCamera;
	
	public GameObject pauseButton;
	public GameObject lightButton;
	public GameObject raceButton;
	public GameObject breakButton;
	public GameObject gearButton;
	public GameObject nitroButton;
	public GameObject timeBar;
	public GameObject progressBar;
	public GameObject lifesNumber;
	public GameObject objectiveDialog;
	public GameObject objectiveText;
	public GameObject levelStrip;
	public GameObject insideView;
	public GameObject outsideView;
	public GameObject pauseMenu;
	public GameObject pauseMainMenuButton;
	public GameObject pauseRestartButton;
	public GameObject pauseResumeButton;
	public GameObject hudObj;
	public GameObject checkListDialog;
	Vector3 checkListDialogOldPosition;
	public GameObject objectiveCheck;

	//------Level Objects-----
	public GameObject Truck;
	public GameObject OutSideCamera;
	public GameObject mapCamera;
	
	/// <summary>
	/// Set by pauseFunction and cleared by resumeFunction; while true the clock stops and the pause
	/// button is not tested again.
	/// </summary>
	public bool isPause;
	public bool gameOver;
	int isListOn;
	/// <summary>
	/// Seconds left on the clock, counted down by gameCalculation; totalTime keeps its starting
	/// value so the two give the fraction shown by the bar.
	/// </summary>
	public float mytime;
	/// <summary>
	/// Fraction of time left; it sets the bar's x scale and picks the earning tier.
	/// </summary>
	public float timeBarValue;
	public float totalTime;
	/// <summary>
	/// Set per level by setLevelValues and lowered by consumeLife; at zero or below the level ends
	/// as a crash.
	/// </summary>
	public int lifes;
	public int earning;
	
	//Sound Variables
	
	public AudioClip hornClip;
	public AudioClip breakClip;
	public AudioClip busStartClip;
	public AudioClip busSoundClip;
	public AudioClip crashSoundClip;
	public AudioClip lightSoundClip;
	public AudioClip bumpClip;	
	public AudioClip ringCollectionClip;

	/// <summary>
	/// All one-shot clips play through mAudioSource2, which stopHorn stops.
	/// </summary>
	private AudioSource mAudioSource;
	private AudioSource mAudioSource1;
	private AudioSource mAudioSource2;
	
	//HUD buttons / objects
	
	private bool checkListDialogeShown = false;
	
	public GameObject reverse_btn;
	public GameObject fwd_btn;
	public GameObject right_btn;
	public GameObject left_btn;

	private int selectedTruck = 1;

	/// <summary>
	/// Receives the input: speedvalue is 1 forward, -1 reverse and 0 stopped; steerval is 1 right,
	/// -1 left and 0 straight; nos is true while nitro is held.
	/// </summary>
	public BikeControl vControl;
	public Timer startTimer;
	public Timer endTimer;
	public Timer hornTimer;

	/// <summary>
	/// Latch so playBreakSound plays only once until hornTimer fires and Update clears it.
	/// </summary>
	private bool isBrakeApplied = false;
	public TargetObjectives tObjectives;	
	public bool insideCamera = true;
	/// <summary>
	/// True while forward or reverse is held; gameCalculation uses it to raise or lower the engine
	/// pitch.
	/// </summary>
	private bool raceIsOn = false;

	RaycastHit hit; 
	private Ray myRay;
	private Ray ray;
	Touch touch;
	/// <summary>
	/// Screen point where each finger id began, so a lift can be raycast there; a new Began for the
	/// same id overwrites its entry.
	/// </summary>
	Dictionary<int, Vector2> touchBeganPositions = new Dictionary<int, Vector2>();
	Vector2 touchBeganPosition;
	GameObject lifeAndTimeBar;
	
	/// <summary>
	/// Guard so one crash costs one life: consumeLife clears it, and the end of the lives
	/// animation, resumeFunction, or Level_0 sets it again.
	/// </summary>
	bool consumeLifeFlag;
	public float direction = 1;

	private float timebarOffsetx = 0;
	
	//Level fininsh time Calulation
	private bool loadNextLevelAfterDelay = false;
	private double delayTimer = 0;

	GameObject[] wayPoints;
	Animator[] animators;

	bool outSideCamera=false;
	
	/// <summary>
	/// Static, so it is shared by every instance; Update copies it into the follow camera's height
	/// each frame.
	/// </summary>
	public static float outsideCamHeight=2;
		
	private void OnApplicationQuit()
	{
		Debug.Log ("   *****   Unity3D :     OnApplicationQuit()    called");
	}
	
	/// <summary>
	/// Builds the timers in Awake so they already exist when Update polls them; the durations
	/// passed are 4, 4 and 2.
	/// </summary>
	private void Awake()
	{	
		startTimer = new Timer();
		startTimer.SetTimeDuration(4.0f);	
		
		endTimer = new Timer();
		endTimer.SetTimeDuration(4.0f);	
		
		hornTimer = new Timer();
		hornTimer.SetTimeDuration(2.0f);	
		
	}
	
	// Use this for initialization
	void Start ()
	{			
	
		// pauseFunction leaves timeScale at 0, and the restart and main-menu buttons load a scene
		// from the pause menu, so it is reset here.
		Time.timeScale = 1;
		
		if (Application.platform != RuntimePlatform.WindowsEditor ) {
			if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) == 0) MoPubAds.hideBanner();
		}
				
		// Must run before totalTime copies mytime, or the ratio would use the inspector value.
		setLevelValues();
		pauseResumeButton.GetComponent<DialogButton>().TouchDown_Click_Event += delegate { resumeFunction(); };
		// Restart reloads "GamePlay"; main menu loads build index 1.
		pauseRestartButton.GetComponent<DialogButton>().TouchDown_Click_Event += delegate { Application.LoadLevel("GamePlay"); };
		pauseMainMenuButton.GetComponent<DialogButton>().TouchDown_Click_Event += delegate { Application.LoadLevel(1); };
			
		totalTime = mytime;
		// Starting bar value taken from the bar's scale; the first unpaused frame overwrites it
		// with the time fraction.
		timeBarValue = timeBar.transform.localScale.x;
		consumeLifeFlag = true;
		gameOver = false;								
		mAudioSource2 = Truck.AddComponent<AudioSource>();
		mAudioSource = Truck.AddComponent<AudioSource>();
		
		// The sprite path ends with the level number, e.g. level 3 loads ".../l3".
		levelStrip.GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("2D/LevelSelection/Levels Text/l"+PlayerPrefs.GetInt("Level"), typeof(Sprite));			
					
		// The strip slides to x 0 after 1 s over 1 s, then slides back to x -8 from 2 s, so the
		// second tween starts as the first ends.
		iTween.MoveTo(levelStrip,iTween.Hash("x",0.0f, "easeType", iTween.EaseType.easeOutBack,"loopType", iTween.LoopType.none,"time", 1.0f,"delay", 1.0f));
		iTween.MoveTo(levelStrip,iTween.Hash("x",-8.0f, "easeType", iTween.EaseType.easeInBack,"loopType", iTween.LoopType.none,"time", 1.0f,"delay", 2.0f));

		// GameObject.Find returns null if the name is absent; gameCalculation checks for that
		// before counting down.
		lifeAndTimeBar = GameObject.Find("life and time");
		//if it is a  tutorial level
		if(Application.loadedLevelName == "Level_0")
		{
				// Hiding the bar also stops the clock, since gameCalculation counts down only
				// while it is active.
				lifeAndTimeBar.SetActive(false);
		}
		
	}
	
	
	// Update is called once per frame
	void Update ()
	{	
		loadNextLevelAfterDelay = false;
		gameCalculation();
			
		if(loadNextLevelAfterDelay)
		{
			// Grows by 0.1 plus the frame time per flagged frame; at 60 fps that is about 0.117,
			// so 10 is reached after about 86 frames.
			delayTimer +=  (0.1 + Time.deltaTime);
		}
		if(delayTimer >= 10)
		{
			Debug.Log("Load Game Over");
			Application.LoadLevel("Game Over");
		}		
		
		//HUD events..
		if(hornTimer != null  && hornTimer.Toggle())
		{
			// Clearing the latch here lets the next playBreakSound play again.
			hornTimer.Stop ();
			isBrakeApplied = false;
		}
		
		if(startTimer != null  && startTimer.Toggle())
		{			
			startTimer.Stop();
			// When the start timer fires, the truck, the HUD and the outside camera (when enabled)
			// are shown.
			enableStartObjects(true);
		}
		
		if(endTimer != null && endTimer.Toggle())
		{			
			endTimer.Stop();
		}

	if(OutSideCamera != null)
		{
			OutSideCamera.GetComponent<SmoothFollowCSharp>().height = outsideCamHeight;
		}
		
		// In the editor, a held mouse button raycasts every frame, so the button under it keeps
		// reapplying its value.
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{					
			if (Input.GetMouseButton(0))
			{
				ray = HudCamera.ScreenPointToRay(Input.mousePosition);
            	if (Physics.Raycast(ray,out hit))
                {
						touchBegainFunctions(hit);							
                }                
            } 
			
			if (Input.GetMouseButtonUp(0))
			{
				
				// On release GetMouseButton is already false, so this reuses the ray from the last
				// frame the button was down.
				if (Physics.Raycast(ray,out hit))
				{
					touchEndFunctions(hit);
				}
			}
			
		}
		
		//Touch input on devices.
		else
		{		
			for (var i = 0; i < Input.touchCount; i++)
			{
				touch = Input.GetTouch(i);
				// Recorded only on Began; the Ended branch below reads it back.
				if (touch.phase == TouchPhase.Began)
					touchBeganPositions[touch.fingerId] = touch.position;
				// A lift is tested where its touch began, so a finger that slid off its button still
				// releases it.
		    	ray = HudCamera.ScreenPointToRay(touch.phase == TouchPhase.Ended && touchBeganPositions.TryGetValue(touch.fingerId, out touchBeganPosition) ? touchBeganPosition : touch.position);
		 	    // Moved and Stationary phases raycast too, but no branch acts on them.
		 	    if (Physics.Raycast(ray,out hit))
		 	    {	
		 	    	if (touch.phase == TouchPhase.Began)
		 	    	{
							// On devices, begin and pause handling only run on the Began phase.
							touchBegainFunctions(hit);						
							
		 					if(!isPause)
								BtnFunctions(hit);						
			 		}
			 		else if (touch.phase == TouchPhase.Ended )
			 		{
			 			touchEndFunctions(hit);			 				
			 		}		 	
		 	    }						
			}			
		}
						
		//Used For Window	
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{
		    // The editor tests the pause button with a fresh ray at the mouse position, acting
		    // only on release.
		    myRay = HudCamera.ScreenPointToRay(Input.mousePosition);						
			
		    if (Physics.Raycast(myRay,out hit))
		    {
				if(Input.GetMouseButtonUp(0) && !isPause)
				{
           			 BtnFunctions(hit);
				}
            }
		}				
												
		//Set TimeBar position
		timeBar.transform.localScale = new Vector3(timeBarValue,1,1);
		// Shows e.g. " x 5" for five lives.
		lifesNumber.transform.GetComponent<TextMesh>().text=" x " + lifes;
		
	}//End of Update
		
	/// <summary>
	/// Each button is tested on its own, so exactly one branch fires per hit; forward also makes
	/// the truck's rigidbody non-kinematic so physics can move it.
	/// </summary>
	private void touchBegainFunctions(RaycastHit mhit)
	{
		if(mhit.collider.gameObject == fwd_btn.gameObject)
		{
			raceIsOn = true;
			
			vControl.speedvalue = 1;

			Debug.Log("race fwd");
			
			if(Truck.rigidbody.isKinematic){
				Truck.rigidbody.isKinematic = false;
			}			
		}
		
		if(mhit.collider.gameObject == reverse_btn.gameObject)
		{
			raceIsOn = true;
			
			vControl.speedvalue = -1;

			Debug.Log("race reverse");
		}
		
		if(mhit.collider.gameObject == breakButton.gameObject)
		{
			vControl.speedvalue = 0;
			raceIsOn = false;
		}
		
		if(mhit.collider.gameObject == right_btn.gameObject)
		{
			vControl.steerval = 1;
		}
		
		if(mhit.collider.gameObject == left_btn.gameObject)
		{		
			vControl.steerval = -1;
		}
						
		if(mhit.collider.gameObject == nitroButton.gameObject)
		{
			vControl.nos=true;
		}
	}
	
	
	/// <summary>
	/// Releasing any drive button zeroes speed, releasing a steer button centres the wheel, and
	/// releasing nitro turns it off.
	/// </summary>
	private void touchEndFunctions(RaycastHit mhit)
	{
		Debug.Log("touch end function");
		
		if(mhit.collider.gameObject == fwd_btn.gameObject)
		{			
			vControl.speedvalue = 0;
			raceIsOn = false;
		}
		
		if(mhit.collider.gameObject == reverse_btn.gameObject)
		{
			vControl.speedvalue = 0;
			raceIsOn = false;
		}
		
		if(mhit.collider.gameObject == breakButton.gameObject)
		{
			vControl.speedvalue = 0;		
			raceIsOn = false;
		}
		
		if(mhit.collider.gameObject == right_btn.gameObject)
		{
			vControl.steerval = 0;
		}
		
		if(mhit.collider.gameObject == left_btn.gameObject)
		{		
			vControl.steerval = 0;
		}	
		
		if(mhit.collider.gameObject == nitroButton.gameObject){
			vControl.nos = false;
		}
						
	}
	
	
	/// <summary>
	/// Only the pause button is handled here; both input paths call this only while not paused.
	/// </summary>
	private void BtnFunctions(RaycastHit mhit)
	{						
			if(mhit.collider.gameObject == pauseButton.gameObject)
			{  			   
	           	 pauseFunction();
				 Debug.Log("Paused With Leadbolt interstitial ");
				
	            return;
			}
	}
	
	 /// <summary>
	 /// The clock runs only while not paused and the life-and-time bar is active. Example:
	 /// totalTime 200, mytime 100 after the decrement, frame 0.02 gives (99.98)/200 = 0.4999, so
	 /// earning is 120.
	 /// </summary>
	 public void gameCalculation()
	{	
		//Time left
		if(!isPause)
		{			
			if(lifeAndTimeBar!=null && lifeAndTimeBar.activeSelf)
			{
				mytime -= Time.deltaTime;
				
				if(!gameOver){
					timeBarValue = (mytime - Time.deltaTime) / totalTime;
				}
			}			
		}
				
		// Time-up and crash checks both run in one frame, so if both hold, "GameOver" ends as
		// "Crash".
		if(timeBarValue <= 0)
		{
			gameOver = true;

			PlayerPrefs.SetInt("Earning",0);
			PlayerPrefs.SetInt("Time",0);
			PlayerPrefs.SetString("GameOver","TimeUp");
			Application.LoadLevel("Game Over");
		}
					
		if(lifes <= 0 )
		{
			gameOver = true;
			
			PlayerPrefs.SetInt("Earning",0);
			PlayerPrefs.SetInt("Time",0);
			PlayerPrefs.SetString("GameOver","Crash");
			Application.LoadLevel("Game Over");
		}
		
		// The tier ranges share their edges and later checks win: exactly 0.5 gives 120, exactly
		// 0.3 gives 90, above 0.8 gives 200, and a negative value leaves earning unchanged.
		if(timeBarValue <= 0.8f && timeBarValue >= 0.5f)
		{
			earning = 150;
		}
		
		if(timeBarValue <= 0.5f && timeBarValue >= 0.3f)
		{		
			earning = 120;
		}
		
		if(timeBarValue <= 0.3f && timeBarValue >= 0.0f)
		{
			earning = 90;
		}
		else if(timeBarValue> 0.8f)
		{
			earning = 200;			
		}
		
		if(raceIsOn){
			// Pitch moves 0.01 per frame, so going from 1 to 3 takes about 200 frames; because the
			// test is <= 3.0, the pitch can end just above 3.
			if(Truck.audio.pitch <= 3.0f){
				Truck.audio.pitch += 0.01f;
			}
		}
		
		if(!raceIsOn){
			if(Truck.audio.pitch > 1f){
				Truck.audio.pitch -= 0.01f;
			}
		}
		
	}
	
	public void setPrefrences()
	{
		Debug.Log("in set prefrence section ");
		
		PlayerPrefs.SetInt("Earning",earning);
		
		
		// Each value is truncated on its own, e.g. totalTime 200 and mytime 57.6 store 200 - 57 =
		// 143.
		PlayerPrefs.SetInt("Time",(int)totalTime - (int)mytime);
		PlayerPrefs.SetString("GameOver","LevelComplete");
		Application.LoadLevel("Game Over");
	}
	
	public void loadNextLevel()
	{
		Application.LoadLevel("Game Over");	
	}
	
	public void enableStartObjects(bool enable)
	{
		// The outside camera is toggled only when outSideCamera is true.
		Truck.SetActive(enable);		
	 	if(outSideCamera){
			OutSideCamera.SetActive(enable);
		}				
		hudObj.SetActive(enable);			
	}
	
	public void playHorn()
	{
		mAudioSource2.PlayOneShot(hornClip);
	}
	
	public void playCrashSound()
	{
		mAudioSource2.PlayOneShot(crashSoundClip);
	}
	
	public  void playLightSound()
	{
		mAudioSource2.PlayOneShot(lightSoundClip);
	}
	
	public void playRingCollectionSound()
	{
		mAudioSource2.PlayOneShot(ringCollectionClip);
	}
	
	/// <summary>
	/// Stop ends everything playing on mAudioSource2, not only the horn.
	/// </summary>
	public void stopHorn()
	{
		mAudioSource2.Stop();
	}
	
	
	public void playBusStart()
	{		
		// Loads busSoundClip, not busStartClip, as the looping engine sound.
		Truck.audio.clip = busSoundClip;
		Truck.audio.loop = true;
		Truck.audio.Play();
	}
	
	/// <summary>
	/// Plays the brake clip once and starts hornTimer; later calls do nothing until Update sees the
	/// timer fire and clears the latch.
	/// </summary>
	public void playBreakSound()
	{
		if(isBrakeApplied){
			return;
		}else{
			isBrakeApplied = true;
			mAudioSource2.PlayOneShot(breakClip);
			hornTimer.StartTimer();
		}
	}
	
	public void playBusSound()
	{
		Truck.audio.Play();
	}
	
	public void stopBusSound()
	{
		Truck.audio.Stop();
	}	
	
	public void consumeLife()
	{
		if(consumeLifeFlag)
		{			
			playCrashSound();
			lifes--;
			consumeLifeFlag = false;	
			
			//Playing Animation
			iTween.ScaleTo(lifesNumber,iTween.Hash("x",0.2f,"y", 0.2f,"easeType",iTween.EaseType.easeInBack,"loopType",iTween.LoopType.none,"time",0.3f));
			iTween.ScaleTo(lifesNumber,iTween.Hash("x",0.1f,"y", 0.1f,"easeType",iTween.EaseType.easeInBack,"loopType",iTween.LoopType.none,"time",0.3f,"delay",0.3f));
			iTween.ScaleTo(lifesNumber,iTween.Hash("x",0.2f,"y", 0.2f,"easeType",iTween.EaseType.easeInBack,"loopType",iTween.LoopType.none,"time",0.3f,"delay",0.6f));
			iTween.ScaleTo(lifesNumber,iTween.Hash("x",0.1f,"y", 0.1f,"easeType",iTween.EaseType.easeInBack,"loopType",iTween.LoopType.none,"time",0.3f,"delay",0.9f,"oncomplete","setConsumeLifeFlag","oncompletetarget",transform.gameObject));
			
			// On Level_0 the guard is reset at once, so every crash there counts.
			if(Application.loadedLevelName == "Level_0"){
				setConsumeLifeFlag();
				
			}
			
		}
	}
	
	public void setConsumeLifeFlag()
	{
		consumeLifeFlag = true; 
	}
	
	
	private void startFunction()
	{
		playBusStart ();
		playBusSound ();
	}
	
	/// <summary>
	/// Each object tagged "Vehicle" is expected to carry a Way_Points component; timeScale is set
	/// to 0 last.
	/// </summary>
	public void pauseFunction()
	{
		isPause  = true;
		hudObj.SetActive(false);
		pauseMenu.SetActive(true);
		
		wayPoints = GameObject.FindGameObjectsWithTag("Vehicle");
		
		foreach(GameObject go in wayPoints){
			go.GetComponent<Way_Points>().enabled = false;
			animators = go.GetComponentsInChildren<Animator>();
			foreach(Animator animator in animators){
				animator.enabled = false;
			}	
		}				
		foreach(AudioSource au in Truck.GetComponents<AudioSource>()){
			au.enabled = false;
		}
		Time.timeScale = 0;		
	}
	
	public void resumeFunction()
	{
		isPause  = false;
		hudObj.SetActive(true);
		pauseMenu.SetActive(false);
		
		// Also reopens the life guard in case the pause cut off the lives animation.
		setConsumeLifeFlag();		
		
		wayPoints = GameObject.FindGameObjectsWithTag("Vehicle");
		foreach(GameObject go in wayPoints){
			go.GetComponent<Way_Points>().enabled = true;
			animators = go.GetComponentsInChildren<Animator>();
			foreach(Animator animator in animators){
				animator.enabled = true;
			}	
		}
		foreach(AudioSource au in Truck.GetComponents<AudioSource>()){
			au.enabled = true;
		}
		
		Time.timeScale = 1;			
	}
	
	/// <summary>
	/// insideCamera starts true, so the first call switches to the outside camera.
	/// </summary>
	public void switchCameraFunction()
	{		
		if(insideCamera)
		{
			OutSideCamera.SetActive(true);
			insideView.SetActive(false);
			outsideView.SetActive(true);
			insideCamera = false;

		}
		else
		{
			OutSideCamera.SetActive(false);
			
			outsideView.SetActive(false);
			insideView.SetActive(true);
			insideCamera = true;
		}		
	}
	
	void setLevelValues()
	{
		// Levels 0 to 15 are covered; any other value keeps the inspector's time and lives. Level
		// 0 sets 1000 lives and no objective text.
		switch(PlayerPrefs.GetInt("Level"))
		{
			case 0: mytime = 400.0f;lifes = 1000; break;
			case 1: mytime = 200.0f;lifes = 5; 	 objectiveText.GetComponent<TextMesh>().text = "Chase Gangster Bike and Arrest Culprit."; break;
			case 2: mytime = 200.0f;lifes = 5; 	 objectiveText.GetComponent<TextMesh>().text = "Refuel Bike. Chase Gangster Bike and Arrest Culprit."; break;
			case 3: mytime = 200.0f;lifes = 5; 	 objectiveText.GetComponent<TextMesh>().text = "Chase Gangster Car and Arrest Culprit."; break;
			case 4: mytime = 200.0f;lifes = 5; 	 objectiveText.GetComponent<TextMesh>().text = "Repair Bike, Chase Gangster Car and Arrest Culprit."; break;
			case 5: mytime = 200.0f;lifes = 4; 	 objectiveText.GetComponent<TextMesh>().text = "Chase Gangster Bike, Chase Gangster Car and Arrest Culprit."; break;
			case 6: mytime = 300.0f;lifes = 4; 	 objectiveText.GetComponent<TextMesh>().text = "Repair Bike, Chase Gangster Bike, Chase Gangster Car and Arrest Culprit."; break;
			case 7: mytime = 400.0f;lifes = 4; 	 objectiveText.GetComponent<TextMesh>().text = "Chase 2 Gangster Cars, Repair Bike, Chase Gangster Bike and Arrest Culprit."; break;
			case 8: mytime = 400.0f;lifes = 4; 	 objectiveText.GetComponent<TextMesh>().text = "Refuel Bike, Chase Gangster Car, Chase 2 Gangster Bikes and Arrest Culprit."; break;
			case 9: mytime = 400.0f;lifes = 3; 	 objectiveText.GetComponent<TextMesh>().text = "Chase 2 Gangster bikes, Chase 2 Gangster Cars and Arrest Culprit."; break;
			case 10: mytime = 400.0f;lifes = 3; 	 objectiveText.GetComponent<TextMesh>().text = "Repair Bike, Chase 2 Gangster Bikes, Refuel Bike, Chase Gangster Cars."; break;
			case 11: mytime = 180.0f;lifes = 3; 	 objectiveText.GetComponent<TextMesh>().text = "Deliver Pizza to 6 Customers."; break;
			case 12: mytime = 210.0f;lifes = 3; 	 objectiveText.GetComponent<TextMesh>().text = "Deliver Pizza to 3 Customers, Refuel Bike.\nDeliver Pizza to 2 Customers."; break;
			case 13: mytime = 210.0f;lifes = 2; 	 objectiveText.GetComponent<TextMesh>().text = "Refuel Bike, Deliver Pizza to 4 Customers."; break;
			case 14: mytime = 230.0f;lifes = 2; 	 objectiveText.GetComponent<TextMesh>().text = "Deliver Pizza to 1 Customers, Repair Bike.\nDeliver Pizza to 3 Customers."; break;
			case 15: mytime = 230.0f;lifes = 2; 	 objectiveText.GetComponent<TextMesh>().text = "Refuel Bike, Deliver Pizza to 3 Customers.\nRepair Bike, Deliver Pizza to 2 Customers."; break;
		}
	}
}
