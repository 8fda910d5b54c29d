// Plays the engine's part: builds a track level with the Unity stand-in of stubs/, joins the
// scripts of src/ as the level would, and runs one command a line from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The level list keeps every object made through Add, in creation order, so SendToAll reaches
// exactly these objects whatever the stub's own scene holds. Start goes to all of them once,
// before any command is read. Each input line then drives frames. An enter or exit line hands a
// trigger message plus one Update to the scripts. A frames line holds keys for a run of Updates.
// After each command, a level change stops the loop; otherwise one state line shows lap text, AI
// brake and torque, wheel and rudder angles and the active camera.
List<GameObject> level = new List<GameObject>();

GameObject lapSystem = Add("Lap and CPSystem");
GUIText lapText = lapSystem.AddComponent<GUIText>();
LapCounter lapCounter = lapSystem.AddComponent<LapCounter>();
lapCounter.NumberOfCPs = 3;
lapCounter.NumberOfLaps = 2;
lapCounter.NextScene = "Podium";

GameObject[] markers = { Add("CP1"), Add("CP2"), Add("CP3") };
foreach (GameObject marker in markers)
    marker.AddComponent<Renderer>();
markers[0].AddComponent<CP1>();
markers[0].AddComponent<CP1AI>();
markers[1].AddComponent<CP2>();
markers[1].AddComponent<CP2AI>();
markers[2].AddComponent<CP3>();

GameObject finish = Add("Finish");
finish.AddComponent<Finish>();
finish.AddComponent<FinishAI>();
Add("BrakeZone").AddComponent<BrakeZone>();

GameObject ai = Add("AI");
ai.tag = "AI";
ai.AddComponent<Collider>();
AICar_Script aiCar = ai.AddComponent<AICar_Script>();

GameObject player = Add("Player");
player.transform.position = new Vector3 { x = 4, y = 0.5f, z = -12 };
player.AddComponent<Collider>();
// The array order CP1, CP2, CP3 is the order the markers were made.
player.AddComponent<CarCheckpoint>().checkPointArray = markers.Select(marker => marker.transform).ToArray();
NewSteering steering = player.AddComponent<NewSteering>();
steering.SteeringWheel = Add("SteeringWheel").transform;
steering.Rudder = Add("Rudder").transform;
changecam cameras = player.AddComponent<changecam>();
cameras.rearCamera = Add("rearCamera").AddComponent<Camera>();
// The rear camera starts off, so the state line reports "driver" until a function key switches it.
cameras.rearCamera.enabled = false;
cameras.driverCamera = Add("driverCamera").AddComponent<Camera>();

// The two lines after this print what Start left behind: each marker's alpha and the recorded
// start position.
SendToAll("Start");
Console.WriteLine("Marker alpha: " + string.Join(" ", markers.Select(marker => marker.GetComponent<Renderer>().material.color.a)));
Console.WriteLine("Start position: " + CarCheckpoint.startPos.x + " " + CarCheckpoint.startPos.y + " " + CarCheckpoint.startPos.z);

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    if (words[0] == "enter" || words[0] == "exit")
    {
        // For "enter CP1 Player", CP1's scripts get OnTriggerEnter with the Player's Collider;
        // DontRequireReceiver keeps objects without a handler silent.
        GameObject.Find(words[1]).SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit",
            GameObject.Find(words[2]).GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
        // One frame follows each trigger, so scripts that act in Update, such as the lap text, are
        // current before the state line prints.
        SendToAll("Update");
    }
    else if (words[0] == "frames")
    {
        // For "frames 50 LeftArrow", LeftArrow stays held for 50 Updates; names must match KeyCode
        // members exactly.
        foreach (string key in words.Skip(2))
            Input.heldKeys.Add(Enum.Parse<KeyCode>(key));
        for (int frame = 0; frame < int.Parse(words[1]); frame++)
            SendToAll("Update");
        // Releasing the keys here keeps them from staying held into the next command.
        Input.heldKeys.Clear();
    }
    else
    {
        Console.Error.WriteLine("Unknown command: " + line);
        continue;
    }
    // Only LoadLevel sets this name, so a finished race ends the session after printing it.
    if (Application.loadedLevelName != null)
    {
        Console.WriteLine("Loaded level: " + Application.loadedLevelName);
        break;
    }
    Console.WriteLine(lapText.text + " | brake " + aiCar.BrakePower + ", torque " + aiCar.EngineTorque
        + " | wheel x " + steering.SteeringWheel.localEulerAngles.x + ", rudder y " + steering.Rudder.localEulerAngles.y
        + " | camera " + (cameras.rearCamera.enabled ? "rear" : "driver"));
}

// Registers the object in the level list as well as in the stub scene its constructor joins.
GameObject Add(string name)
{
    GameObject added = new GameObject(name);
    level.Add(added);
    return added;
}

// Walks the level list in creation order, so for one message earlier objects react before later
// ones.
void SendToAll(string methodName)
{
    foreach (GameObject sent in level)
        sent.SendMessage(methodName, null, SendMessageOptions.DontRequireReceiver);
}
