/*
 * Sends Finish to the object named Lap and CPSystem when a collider named AI enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class FinishAI : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider Finish)
    {
        if (Finish.gameObject.name == "AI")
            GameObject.Find("Lap and CPSystem").SendMessage("Finish");
    }

    public virtual void Main()
    {
    }
}
