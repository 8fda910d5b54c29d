/*
 * xunit builds a fresh instance per test, so the constructor resets the shared stub state before
 * each one. It clears the scene and held keys and builds a new lap system. Each test then makes
 * its own named triggers and cars and sends them messages directly, as the engine would. Lap and
 * Frames stand in for frames: one Update to the lap system, or a run of Updates to the player.
 */
using UnityEngine;
using Xunit;

// One class, so xunit runs these one at a time: the stand-in's scene is shared.
public class RaceTests
{
    private readonly LapCounter lapCounter;

    public RaceTests()
    {
        // Emptying the scene lets Find and FindGameObjectWithTag see only this test's objects; it
        // also sets the loaded name to "Track", so a later change to "Podium" shows.
        Application.LoadLevel("Track");
        Input.heldKeys.Clear();
        GameObject lapSystem = new GameObject("Lap and CPSystem");
        lapSystem.AddComponent<GUIText>();
        lapCounter = lapSystem.AddComponent<LapCounter>();
        // Tests that leave NumberOfLaps unset expect "/ 3" in the lap text.
        lapCounter.NextScene = "Podium";
    }

    /// <summary>
    /// The name matters: tests reuse the example level's names, such as CP1 and Finish.
    /// </summary>
    private static GameObject Trigger<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject trigger = new GameObject(name);
        trigger.AddComponent<T>();
        return trigger;
    }

    /// <summary>
    /// Only the object's name tells these cars apart: "Player", "AI" or "Rival".
    /// </summary>
    private static Collider Car(string name) => new GameObject(name).AddComponent<Collider>();

    /// <summary>
    /// One Update lets the lap system rewrite its text from the triggers sent so far.
    /// </summary>
    private string Lap()
    {
        lapCounter.gameObject.SendMessage("Update");
        return lapCounter.guiText.text;
    }

    /// <summary>
    /// Messages go to whichever object is named "Player", so a test must create one first.
    /// </summary>
    private static void Frames(int count, KeyCode key)
    {
        Input.heldKeys.Add(key);
        for (int frame = 0; frame < count; frame++)
            GameObject.Find("Player").SendMessage("Update");
        Input.heldKeys.Clear();
    }

    [Fact]
    public void PlayerPassingCheckpointsAndFinishCountsALap()
    {
        lapCounter.NumberOfCPs = 2;
        Collider player = Car("Player");
        Trigger<CP1>("CP1").SendMessage("OnTriggerEnter", player);
        Trigger<CP2>("CP2").SendMessage("OnTriggerEnter", player);
        Trigger<Finish>("Finish").SendMessage("OnTriggerEnter", player);
        // With two checkpoints taken in order and then the finish, the lap moves from 1 to 2.
        Assert.Equal("Leading Car Lap 2 / 3", Lap());
    }

    [Fact]
    public void AiCarPassingItsTriggersCountsALap()
    {
        Collider ai = Car("AI");
        Trigger<CP1AI>("CP1").SendMessage("OnTriggerEnter", ai);
        Trigger<FinishAI>("Finish").SendMessage("OnTriggerEnter", ai);
        // The AI's own triggers are used here, and a single checkpoint before the finish is
        // expected to be enough.
        Assert.Equal("Leading Car Lap 2 / 3", Lap());
    }

    [Fact]
    public void FinishOfTheLastLapLoadsNextScene()
    {
        lapCounter.NumberOfLaps = 1;
        Collider player = Car("Player");
        Trigger<CP1>("CP1").SendMessage("OnTriggerEnter", player);
        Trigger<Finish>("Finish").SendMessage("OnTriggerEnter", player);
        Assert.Equal("Podium", Application.loadedLevelName);
    }

    [Fact]
    public void BrakeZoneBrakesTheAiCarAndReleasesIt()
    {
        GameObject ai = new GameObject("AI");
        ai.tag = "AI";
        AICar_Script aiCar = ai.AddComponent<AICar_Script>();
        Collider aiCollider = ai.AddComponent<Collider>();
        GameObject zone = Trigger<BrakeZone>("BrakeZone");
        BrakeZone brakeZone = zone.GetComponent<BrakeZone>();
        brakeZone.brakingPower = 50;
        brakeZone.enginePower = 300;
        zone.SendMessage("Start");

        // Only the AI-tagged car should change AICar_Script: a player collider leaves the brake at
        // 0 on entry and at 50 on exit.
        zone.SendMessage("OnTriggerEnter", Car("Player"));
        Assert.Equal(0, aiCar.BrakePower);

        zone.SendMessage("OnTriggerEnter", aiCollider);
        Assert.Equal(50, aiCar.BrakePower);
        Assert.Equal(300, aiCar.EngineTorque);

        zone.SendMessage("OnTriggerExit", Car("Player"));
        Assert.Equal(50, aiCar.BrakePower);

        // Leaving the zone is expected to restore brake 0 and torque 600, not the 300 set as
        // enginePower.
        zone.SendMessage("OnTriggerExit", aiCollider);
        Assert.Equal(0, aiCar.BrakePower);
        Assert.Equal(600, aiCar.EngineTorque);
    }

    [Fact]
    public void StartFadesTheMarkersButTheFirstAndRecordsTheStartPosition()
    {
        GameObject player = new GameObject("Player");
        player.transform.position = new Vector3 { x = 7, y = 1, z = -3 };
        Transform[] markers = { new GameObject("CP1").transform, new GameObject("CP2").transform, new GameObject("CP3").transform };
        foreach (Transform marker in markers)
            marker.gameObject.AddComponent<Renderer>();
        player.AddComponent<CarCheckpoint>().checkPointArray = markers;
        player.SendMessage("Start");

        // After Start, the first marker is expected at alpha 0.8 and the others at 0.2.
        Assert.Equal(new[] { 0.8f, 0.2f, 0.2f }, System.Array.ConvertAll(markers, marker => marker.renderer.material.color.a));
        Assert.Equal(player.transform.position, CarCheckpoint.startPos);
    }

    [Fact]
    public void ArrowKeysTurnTheSteeringWheelAndTheRudderUpToItsMaximum()
    {
        NewSteering steering = new GameObject("Player").AddComponent<NewSteering>();
        steering.SteeringWheel = new GameObject("SteeringWheel").transform;
        steering.Rudder = new GameObject("Rudder").transform;

        Frames(1000, KeyCode.LeftArrow);
        // 260 is -100 in the 0 to 360 range.
        Assert.Equal(260, steering.SteeringWheel.localEulerAngles.x, 0.1);
        // The rudder holds at 30 however long the key stays down.
        Assert.InRange(steering.Rudder.localEulerAngles.y, 30f, 30.05f);

        Frames(100, KeyCode.RightArrow);
        Assert.Equal(270, steering.SteeringWheel.localEulerAngles.x, 0.1);
        // Back from 30 to 25 in 100 frames, 0.05 degrees a frame on average.
        Assert.Equal(25, steering.Rudder.localEulerAngles.y, 0.1);

        Frames(2000, KeyCode.RightArrow);
        // 330 is -30 wrapped, the same limit on the other side.
        Assert.InRange(steering.Rudder.localEulerAngles.y, 329.95f, 330f);

        Frames(100, KeyCode.LeftArrow);
        Assert.Equal(335, steering.Rudder.localEulerAngles.y, 0.1);
    }

    [Fact]
    public void FunctionKeysSwitchTheCameras()
    {
        changecam cameras = new GameObject("Player").AddComponent<changecam>();
        cameras.rearCamera = new GameObject("rearCamera").AddComponent<Camera>();
        cameras.driverCamera = new GameObject("driverCamera").AddComponent<Camera>();

        // F2 is expected to switch to the rear camera and F1 back to the driver's.
        Frames(1, KeyCode.F2);
        Assert.True(cameras.rearCamera.enabled);
        Assert.False(cameras.driverCamera.enabled);

        Frames(1, KeyCode.F1);
        Assert.False(cameras.rearCamera.enabled);
        Assert.True(cameras.driverCamera.enabled);
    }

    [Fact]
    public void CarWithAnotherNameCountsNeitherAtACheckpointNorAtTheFinish()
    {
        GameObject checkpoint = Trigger<CP1>("CP1");
        checkpoint.AddComponent<CP1AI>();
        GameObject finish = Trigger<Finish>("Finish");
        finish.AddComponent<FinishAI>();
        Collider player = Car("Player");
        Collider rival = Car("Rival");

        // A car named neither Player nor AI passes the checkpoint, then the player finishes
        // without one. The lap must stay at 1.
        checkpoint.SendMessage("OnTriggerEnter", rival);
        finish.SendMessage("OnTriggerEnter", player);
        Assert.Equal("Leading Car Lap 1 / 3", Lap());

        checkpoint.SendMessage("OnTriggerEnter", player);
        finish.SendMessage("OnTriggerEnter", rival);
        Assert.Equal("Leading Car Lap 1 / 3", Lap());
    }

    [Fact]
    public void CheckpointOutOfOrderIsIgnoredSoTheFinishDoesNotCount()
    {
        lapCounter.NumberOfCPs = 2;
        Collider player = Car("Player");
        // CP2 before CP1 is out of order, so with two checkpoints required the finish is expected
        // not to count.
        Trigger<CP2>("CP2").SendMessage("OnTriggerEnter", player);
        Trigger<CP1>("CP1").SendMessage("OnTriggerEnter", player);
        Trigger<Finish>("Finish").SendMessage("OnTriggerEnter", player);
        Assert.Equal("Leading Car Lap 1 / 3", Lap());
    }

    [Fact]
    public void HiddenLapWritesASpace()
    {
        lapCounter.ShowLap = false;
        // With the lap hidden, the text is a single space rather than empty or null.
        Assert.Equal(" ", Lap());
    }
}
