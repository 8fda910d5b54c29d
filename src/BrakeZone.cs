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
        // Only that car entering the zone applies these values to it.
        if (other.gameObject != AICar)
            return;
        AICar.GetComponent<AICar_Script>().BrakePower = brakingPower;
        AICar.GetComponent<AICar_Script>().EngineTorque = enginePower;
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject != AICar)
            return;
        AICar.GetComponent<AICar_Script>().BrakePower = 0;
        // Leaving the zone restores full power.
        AICar.GetComponent<AICar_Script>().EngineTorque = 600;
    }
}
