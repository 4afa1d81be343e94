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

	// Use this for initialization
	void Start () 
    {
        lowerLifterStand = true;
        lowerShutter = true;
        lowerTruckBody = true;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (lowerLifterStand)
        {
            // rotation.x is a quaternion component, not degrees, so this step mixes a quaternion
            // value with a per-frame angle.
            float rotation = lifter.transform.rotation.x - Time.deltaTime * lifterAngle;
            
           
            // Stops once the euler x angle falls to 270 or below; Unity reports euler angles in 0
            // to 360, so this assumes the lifter starts above 270.
            if (lifter.transform.rotation.eulerAngles.x > 270)
            {
                lifter.transform.Rotate(Vector3.right, rotation);
            }
            else
            {
                lowerLifterStand = false;
                lifterStandLowered = true;
            }
            
        }
        else if (lifterStandLowered && lowerShutter)
        {
            float rotation = shutter.transform.rotation.x + Time.deltaTime * shutterAngle;
            Debug.Log("Shutter Angle : " + shutter.transform.eulerAngles.x);
            // The test has two ranges because the angle wraps through 0/360 as the shutter rotates
            // past 360 up to 100.
            if (shutter.transform.rotation.eulerAngles.x < 100 || shutter.transform.rotation.eulerAngles.x > 331)
            {
                shutter.transform.Rotate(Vector3.right, rotation);
            }
            else
            {
                lowerShutter = false;
                shutterLowered = true;
            }
        }
        else if (lowerTruckBody || shutterLowered)
        {
            float rotation = body.transform.rotation.x - Time.deltaTime * truckBodyAngle;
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
