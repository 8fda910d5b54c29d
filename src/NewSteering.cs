using UnityEngine;

[System.Serializable]
public class NewSteering : MonoBehaviour
{
    public Transform SteeringWheel;

    public Transform Rudder;

    public float TurnRate;

    public float MaximumRudder;

    public NewSteering()
    {
        TurnRate = 5;
        MaximumRudder = 30;
    }

    public virtual void Update()
    {
        float currentRudderDirection = Rudder.localEulerAngles.y;
        // Left is tested first, so it wins when both arrows are held.
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            SteeringWheel.Rotate(-TurnRate * Time.deltaTime, 0f, 0f);
            // Angles read from 0 to 360. Left moves the rudder while it is turned right (180 or more)
            // or below MaximumRudder (30 by default), at half the wheel's rate; right mirrors it.
            if (currentRudderDirection >= 180 || currentRudderDirection < MaximumRudder)
                Rudder.Rotate(0f, TurnRate * Time.deltaTime * 0.5f, 0f);
        }
        else
        {
            if (Input.GetKey(KeyCode.RightArrow))
            {
                SteeringWheel.Rotate(TurnRate * Time.deltaTime, 0f, 0f);
                if (currentRudderDirection <= 180 || currentRudderDirection > 360 - MaximumRudder)
                    Rudder.Rotate(0f, -TurnRate * Time.deltaTime * 0.5f, 0f);
            }
        }
    }

    public virtual void Main()
    {
    }
}
