/*
 * Tracks checkpoint order and laps through public methods called by name, as the SendMessage calls
 * in the trigger scripts do. Each CPn method advances CurrentCP only when it equals n minus 1, so
 * checkpoints hit out of order or twice are ignored. Finish counts a lap only once CurrentCP has
 * reached NumberOfCPs, then resets it and calls Laps, which either raises CurrentLap or, after the
 * last lap, loads NextScene. Update redraws the lap text every frame from this state.
 */
using UnityEngine;

[System.Serializable]
public class LapCounter : MonoBehaviour
{
    /// <summary>
    /// Total laps, shown after the slash in the lap text.
    /// </summary>
    public int NumberOfLaps;

    /// <summary>
    /// Checkpoints that must be passed in order before Finish counts; CurrentCP can only reach
    /// values 0 to 50, because CP50 is the highest checkpoint method.
    /// </summary>
    public int NumberOfCPs;

    /// <summary>
    /// When false, Update writes a single space instead of the lap text.
    /// </summary>
    public bool ShowLap;

    /// <summary>
    /// Scene loaded by Laps once the final lap is finished.
    /// </summary>
    public string NextScene;

    /// <summary>
    /// Lap shown in the text, starting at 1; it is only raised while below NumberOfLaps.
    /// </summary>
    private int CurrentLap;

    /// <summary>
    /// Checkpoints passed in order this lap; starts at int's default of 0 and is reset to 0 by
    /// Finish.
    /// </summary>
    private int CurrentCP;

    /// <summary>
    /// Public values set here are defaults that values saved on the component in the editor can
    /// replace.
    /// </summary>
    public LapCounter()
    {
        NumberOfLaps = 3;
        NumberOfCPs = 1;
        ShowLap = true;
        CurrentLap = 1;
    }

    /// <summary>
    /// With ShowLap on and lap 2 of 3, the GUIText on this object reads "Leading Car Lap 2 / 3".
    /// </summary>
    public virtual void Update()
    {
        if (ShowLap)
            guiText.text = "Leading Car Lap " + CurrentLap + " / " + NumberOfLaps;
        else
            guiText.text = " ";
    }

    /// <summary>
    /// Counts only at the start of a lap, moving CurrentCP from 0 to 1; a repeat hit leaves it at
    /// 1.
    /// </summary>
    public virtual void CP1()
    {
        if (CurrentCP == 0)
            CurrentCP++;
    }

    /// <summary>
    /// This and each later CPn method follow one rule: CurrentCP goes from n minus 1 to n. For
    /// example, with CurrentCP at 1, CP3 is ignored and CP2 makes it 2.
    /// </summary>
    public virtual void CP2()
    {
        if (CurrentCP == 1)
            CurrentCP++;
    }

    public virtual void CP3()
    {
        if (CurrentCP == 2)
            CurrentCP++;
    }

    public virtual void CP4()
    {
        if (CurrentCP == 3)
            CurrentCP++;
    }

    public virtual void CP5()
    {
        if (CurrentCP == 4)
            CurrentCP++;
    }

    public virtual void CP6()
    {
        if (CurrentCP == 5)
            CurrentCP++;
    }

    public virtual void CP7()
    {
        if (CurrentCP == 6)
            CurrentCP++;
    }

    public virtual void CP8()
    {
        if (CurrentCP == 7)
            CurrentCP++;
    }

    public virtual void CP9()
    {
        if (CurrentCP == 8)
            CurrentCP++;
    }

    public virtual void CP10()
    {
        if (CurrentCP == 9)
            CurrentCP++;
    }

    public virtual void CP11()
    {
        if (CurrentCP == 10)
            CurrentCP++;
    }

    public virtual void CP12()
    {
        if (CurrentCP == 11)
            CurrentCP++;
    }

    public virtual void CP13()
    {
        if (CurrentCP == 12)
            CurrentCP++;
    }

    public virtual void CP14()
    {
        if (CurrentCP == 13)
            CurrentCP++;
    }

    public virtual void CP15()
    {
        if (CurrentCP == 14)
            CurrentCP++;
    }

    public virtual void CP16()
    {
        if (CurrentCP == 15)
            CurrentCP++;
    }

    public virtual void CP17()
    {
        if (CurrentCP == 16)
            CurrentCP++;
    }

    public virtual void CP18()
    {
        if (CurrentCP == 17)
            CurrentCP++;
    }

    public virtual void CP19()
    {
        if (CurrentCP == 18)
            CurrentCP++;
    }

    public virtual void CP20()
    {
        if (CurrentCP == 19)
            CurrentCP++;
    }

    public virtual void CP21()
    {
        if (CurrentCP == 20)
            CurrentCP++;
    }

    public virtual void CP22()
    {
        if (CurrentCP == 21)
            CurrentCP++;
    }

    public virtual void CP23()
    {
        if (CurrentCP == 22)
            CurrentCP++;
    }

    public virtual void CP24()
    {
        if (CurrentCP == 23)
            CurrentCP++;
    }

    public virtual void CP25()
    {
        if (CurrentCP == 24)
            CurrentCP++;
    }

    public virtual void CP26()
    {
        if (CurrentCP == 25)
            CurrentCP++;
    }

    public virtual void CP27()
    {
        if (CurrentCP == 26)
            CurrentCP++;
    }

    public virtual void CP28()
    {
        if (CurrentCP == 27)
            CurrentCP++;
    }

    public virtual void CP29()
    {
        if (CurrentCP == 28)
            CurrentCP++;
    }

    public virtual void CP30()
    {
        if (CurrentCP == 29)
            CurrentCP++;
    }

    public virtual void CP31()
    {
        if (CurrentCP == 30)
            CurrentCP++;
    }

    public virtual void CP32()
    {
        if (CurrentCP == 31)
            CurrentCP++;
    }

    public virtual void CP33()
    {
        if (CurrentCP == 32)
            CurrentCP++;
    }

    public virtual void CP34()
    {
        if (CurrentCP == 33)
            CurrentCP++;
    }

    public virtual void CP35()
    {
        if (CurrentCP == 34)
            CurrentCP++;
    }

    public virtual void CP36()
    {
        if (CurrentCP == 35)
            CurrentCP++;
    }

    public virtual void CP37()
    {
        if (CurrentCP == 36)
            CurrentCP++;
    }

    public virtual void CP38()
    {
        if (CurrentCP == 37)
            CurrentCP++;
    }

    public virtual void CP39()
    {
        if (CurrentCP == 38)
            CurrentCP++;
    }

    public virtual void CP40()
    {
        if (CurrentCP == 39)
            CurrentCP++;
    }

    public virtual void CP41()
    {
        if (CurrentCP == 40)
            CurrentCP++;
    }

    public virtual void CP42()
    {
        if (CurrentCP == 41)
            CurrentCP++;
    }

    public virtual void CP43()
    {
        if (CurrentCP == 42)
            CurrentCP++;
    }

    public virtual void CP44()
    {
        if (CurrentCP == 43)
            CurrentCP++;
    }

    public virtual void CP45()
    {
        if (CurrentCP == 44)
            CurrentCP++;
    }

    public virtual void CP46()
    {
        if (CurrentCP == 45)
            CurrentCP++;
    }

    public virtual void CP47()
    {
        if (CurrentCP == 46)
            CurrentCP++;
    }

    public virtual void CP48()
    {
        if (CurrentCP == 47)
            CurrentCP++;
    }

    public virtual void CP49()
    {
        if (CurrentCP == 48)
            CurrentCP++;
    }

    /// <summary>
    /// The last checkpoint method, so CurrentCP never goes above 50.
    /// </summary>
    public virtual void CP50()
    {
        if (CurrentCP == 49)
            CurrentCP++;
    }

    /// <summary>
    /// With NumberOfCPs at 1, a finish hit while CurrentCP is 0 is ignored, and a hit at 1
    /// completes the lap.
    /// </summary>
    public virtual void Finish()
    {
        if (CurrentCP == NumberOfCPs)
        {
            // Reset first so that the next lap has to pass the checkpoints from CP1 again.
            CurrentCP = 0;
            Laps();
        }
    }

    /// <summary>
    /// With NumberOfLaps at 3, the finishes on laps 1 and 2 raise CurrentLap to 2 and 3, and the
    /// finish on lap 3 loads NextScene instead of showing lap 4.
    /// </summary>
    public virtual void Laps()
    {
        if (CurrentLap < NumberOfLaps)
            CurrentLap++;
        else
            Application.LoadLevel(NextScene);
    }

    public virtual void Main()
    {
    }
}
