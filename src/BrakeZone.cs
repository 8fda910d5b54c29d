using UnityEngine;

public class BrakeZone : MonoBehaviour
{
    public GameObject AICar;
    public float brakingPower = 20;
    public float enginePower = 20;
	
	void Start ()
    {
        // Only the first object tagged "AI" is found, so every zone drives that single car.
        AICar = GameObject.FindGameObjectWithTag("AI");
	}

    void OnTriggerEnter(Collider other)
    {
        // Any collider entering the zone applies these values to that car.
        AICar.GetComponent<AICar_Script>().BrakePower = brakingPower;
        AICar.GetComponent<AICar_Script>().EngineTorque = enginePower;
    }

    void OnTriggerExit(Collider other)
    {
        AICar.GetComponent<AICar_Script>().BrakePower = 0;
        // With deltaTime 0.02, torque is 20 + 580 * 0.02 = 31.6, near enginePower.
        AICar.GetComponent<AICar_Script>().EngineTorque = Mathf.Lerp(enginePower, 600, Time.deltaTime);
    }
}
