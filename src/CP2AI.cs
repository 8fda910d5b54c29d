/*
 * Holds only empty Start, Update and Main methods, so none of them do anything.
 */
using UnityEngine;

[System.Serializable]
public class CP2AI : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
