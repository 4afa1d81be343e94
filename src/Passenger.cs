using System;
using UnityEngine;

/**
 * Passenger class defining walk behavior from motorcycle/bus to a specific destination.
 **/
public class Passenger : MonoBehaviour
{
	/**
	 * Event thrown when walk is complete to destination.
	 **/
    public event Action<GameObject> OnWalkCompleteEvent;
    bool starWalking = false;
    bool isDropped = false;
    GameObject target;

    void Start()
    {
    }

	/**
	 * Call to initiate walk towards destination.
	 **/
    public void Walk(GameObject target_)
    {
        // The flag alone drives Update; Walk does not clear isDropped, so both movements can run
        // in the same frame.
        starWalking = true;
        animation.Play("Walk");
        target = target_;
    }

	/**
	 * Call to simulate a simple forward walk with pace = 0.04.
	 **/
    public void Drop()
    {
        animation.Play("Walk");
        isDropped = true;
    }
	
	/**
	 * Continuous walk calculations towards destination with pace = 0.1
	 * Distance to event of initial walk completion = 1 unit
	 **/
    void Update()
    {
        // Once dropped, the passenger walks forward forever at 0.04 units per frame; nothing here
        // clears the flag or stops the motion.
        if (isDropped)
        {
            if (!animation.isPlaying) animation.Play("Walk");
            transform.Translate(0f, 0f, 0.04f);
        }
        if (starWalking)
        {
            // The ray starts 2.5 units above the pivot, so it passes over ground-level colliders
            // and can reach the vehicle's collider.
            Vector3 origin = new Vector3(transform.position.x, transform.position.y + 2.5f, transform.position.z);
            if (target != null) transform.LookAt(target.transform);
            // Only hits within 20 units are seen; if no CarCollider is in range, the passenger
            // stands still and never completes.
            RaycastHit[] hits = Physics.RaycastAll(origin, transform.TransformDirection(Vector3.forward), 20f);
            Debug.DrawRay(origin, transform.TransformDirection(Vector3.forward) * 20);
            for (int i = 0; i < hits.Length; i++)
            {
                if (hits[i].collider.tag == "CarCollider")
                {
                    // Each frame moves 0.1 units, so from 5 units away about 40 frames pass before
                    // the 1-unit threshold is reached.
                    if (hits[i].distance > 1f)
                    {
                        if (!animation.isPlaying) animation.Play("Walk");
                        transform.Translate(0f, 0f, 0.1f);
                    }
                    else
                    {
                        if(OnWalkCompleteEvent != null) OnWalkCompleteEvent(this.gameObject);
                        starWalking = false;
                        break;
                    }
                }
            }

        }
    }
}
