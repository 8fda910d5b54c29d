/*
 * Sends CP1 to the object named Lap and CPSystem when a collider named Player enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class CP1 : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider CPTrigger)
    {
        if (CPTrigger.gameObject.name == "Player")
            GameObject.Find("Lap and CPSystem").SendMessage("CP1");
    }

    public virtual void Main()
    {
    }
}
