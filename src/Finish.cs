/*
 * Player entering this trigger calls Finish on the object named "Lap and CPSystem".
 */
using UnityEngine;

public class Finish : MonoBehaviour
{
    void OnTriggerEnter(Collider Finish)
    {
        if (Finish.gameObject.name == "Player")
             GameObject.Find("Lap and CPSystem").SendMessage("Finish");
    }
}
