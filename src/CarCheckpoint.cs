/*
 * At start, dims every entry of checkPointArray to alpha 0.2, then brightens the first to 0.8; the
 * static fields are shared by all instances.
 */
using UnityEngine;

public class CarCheckpoint : MonoBehaviour
{
    public Transform[] checkPointArray;
    public static int currentCheckpoint;
    public static int currentLap;
    public static Vector3 startPos;

    // Use this for initialization
    void Start()
    {
        foreach (Transform checkpoint in checkPointArray)
        {
            Color faded = checkpoint.renderer.material.color;
            faded.a = 0.2f;
            checkpoint.renderer.material.color = faded;
        }

        // Must run after the loop so 0.8 overrides the 0.2 set there; an empty array throws
        // IndexOutOfRangeException here.
        Color highlighted = checkPointArray[0].renderer.material.color;
        highlighted.a = 0.8f;
        checkPointArray[0].renderer.material.color = highlighted;
        startPos = this.transform.position; // Gets car starting position
    }
}
