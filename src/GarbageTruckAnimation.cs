using UnityEngine;

/// <summary>
/// Plays the unload sequence in order: lower the lifter, then open the shutter, then tilt the body.
/// Each stage runs only after the previous flag is cleared.
/// </summary>
public class GarbageTruckAnimation : MonoBehaviour
{


    public GameObject lifter;
    public GameObject shutter;
    public GameObject body;

    public float lifterAngle;
    public float shutterAngle;
	public float truckBodyAngle;

    bool lowerLifterStand = false;
    bool lifterStandLowered = false;

    bool lowerShutter = false;
    bool shutterLowered = false;

    bool lowerTruckBody = false;
    bool truckBodyLowered = false;

    // The angles turned so far, from the euler x at the start; euler x itself folds back past
    // straight up or down, so it cannot show the lifter below 270 or the shutter above 90.
    float lifterX;
    float shutterX;

	// Use this for initialization
	void Start () 
    {
        lowerLifterStand = true;
        lowerShutter = true;
        lowerTruckBody = true;
        lifterX = lifter.transform.rotation.eulerAngles.x;
        shutterX = shutter.transform.rotation.eulerAngles.x;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (lowerLifterStand)
        {
            float rotation = -Time.deltaTime * lifterAngle;
            
           
            // Stops once the lifter's angle falls to 270 or below; the lifter must start above
            // 270.
            if (lifterX > 270)
            {
                lifter.transform.Rotate(Vector3.right, rotation);
                lifterX += rotation;
            }
            else
            {
                lowerLifterStand = false;
                lifterStandLowered = true;
            }
            
        }
        else if (lifterStandLowered && lowerShutter)
        {
            float rotation = Time.deltaTime * shutterAngle;
            Debug.Log("Shutter Angle : " + shutter.transform.eulerAngles.x);
            // The test has two ranges because the angle wraps through 0/360 as the shutter rotates
            // past 360 up to 100.
            if (shutterX < 100 || shutterX > 331)
            {
                shutter.transform.Rotate(Vector3.right, rotation);
                shutterX = (shutterX + rotation) % 360;
            }
            else
            {
                lowerShutter = false;
                shutterLowered = true;
            }
        }
        else if (lowerTruckBody || shutterLowered)
        {
            float rotation = -Time.deltaTime * truckBodyAngle;
            Debug.Log("TruckBody Angle : " + body.transform.eulerAngles.x);
            if (body.transform.rotation.eulerAngles.x > 300)
            {
                body.transform.Rotate(Vector3.right, rotation);
            }
            else
            {
                // lowerTruckBody is not cleared, so this branch keeps being entered every frame
                // after the body stops.
                truckBodyLowered = true;
            }
        }
      

	}


    public void lowerTrashCanStand()
    {
        lowerLifterStand = true;
    }

    public void openShutter()
    {
        lowerShutter = true;
    }

    public void lowerTrucksBody()
    {
        lowerTruckBody = true;
    }
}
