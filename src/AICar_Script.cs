/*
 * Two public values, brake power and engine torque, that other scripts set and the example prints.
 */
using UnityEngine;

public class AICar_Script : MonoBehaviour
{
    public float BrakePower;
    public float EngineTorque;
}
