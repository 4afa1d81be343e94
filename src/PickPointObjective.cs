using UnityEngine;

/**
 * Extension of LevelObject defining the pick-points objective.
 **/
public class PickPointObjective : LevelObject {

    public GameObject next;
    public GameObject[] buspick;
    public GameObject[] busdrop;
    public GameObject objective;
    public GameObject gangsterRace;
    public GameObject motorBike;
    public AudioSource objectiveSound;
    public AudioClip objectiveSoundClip;
    public string ObjectTag = "Default";
	
	/**
	 * Retrieves the objective sound source from Motorbike2.
	 **/
    void Start()
    {
        motorBike = GameObject.Find("Motorbike2");
        // Throws if no object named Motorbike2 exists in the scene.
        AudioSource[] myAudioSources = motorBike.GetComponents<AudioSource>();
        foreach (AudioSource aSource in myAudioSources)
        {
            if (aSource.clip == motorBike.GetComponent<SetPosition>().objectiveClip)
                objectiveSound = aSource;
        }
        // If no source's clip matches objectiveClip, objectiveSound stays null and this line
        // throws.
        objectiveSoundClip = objectiveSound.clip;
    }

	/**
	 * Every frame update. Not used.
	 **/
    void Update()
    {


    }
	
	/**
	 * Complete stage 1 of this Objective.
	 **/
    public void complete()
    {

        objective.SetActive(false);
        objective.GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("2D/Dialogs/objective-2", typeof(Sprite));
		// Complete only if gangster race is not defined, if defined, notify player and commence next stage of objective.
        if (gangsterRace != null)
        {
            gangsterRace.SetActive(true);
            gangsterRace.GetComponent<Way_Points>().enabled = true;
            // The arrow is hidden only when a chase starts, because the next stage has no
            // pick-point to point at.
            transform.parent.GetComponent<SelectLevelObjective>().arrow.gameObject.GetComponent<MeshRenderer>().enabled = false;
            objective.transform.GetChild(0).gameObject.GetComponent<TextMesh>().text = "Catch Culprit.";
        }
        else
            objective.transform.GetChild(0).gameObject.GetComponent<TextMesh>().text = "Objective Achieved.";


        // The objective is turned off and then on again after its sprite and text change.
        objective.SetActive(true);

        // The reference is cleared before Destroy, so the parent does not keep a destroyed
        // objective.
        transform.parent.GetComponent<SelectLevelObjective>().levelObjective = null;
        objectiveSound.Play();
        objectiveComplete();
        Destroy(gameObject);

    }

	/**
	 * Collision detection for player collision with objective
	 * Upon collision, complete objective (disable and remove)
	 **/
    void OnTriggerEnter(Collider collidedObject)
    {
        if (next != null && collidedObject.tag == ObjectTag) next.SetActive(true);
        if (collidedObject.tag == ObjectTag)
        {
            // The collider is disabled first, so a second contact in the same frame cannot run
            // complete again.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            complete();
            for (int i = 0; i < gameObject.transform.childCount; i++ )
                gameObject.transform.GetChild(i).gameObject.SetActive(false);
        }
    }
}
