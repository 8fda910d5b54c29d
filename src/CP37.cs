/*
 * Player entering this trigger calls CP37 on the object named "Lap and CPSystem".
 */
using UnityEngine;

public class CP37 : MonoBehaviour
{
    void OnTriggerEnter(Collider CPTrigger)
    {
        if (CPTrigger.gameObject.name == "Player")
            GameObject.Find("Lap and CPSystem").SendMessage("CP37");
    }
}
