// The start: does Unity's part for one round. `dotnet run --project example -- MODE` (0-3) opens the
// Home scene, presses that mode's button, holds the screen in short bursts until the run ends, and
// prints what the Restart screen shows. The player presses for one frame while the game waits for a
// tap or when the bird has left the middle on the side it falls to (the Space bird falls up); in
// mode 1 each press is also a tap on the flap button, which pushes up and down in turn, so there
// the player taps when the bird is on the side that the next push leads away from.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const float Step = 1f / 60f;
    const int PressGap = 6;

    public static void Main(string[] args)
    {
        int mode = args.Length > 0 ? int.Parse(args[0]) : 0;
        Scenes.Register();
        Engine.Open("Home");
        Engine.Frame(Step);
        GameObject.Find("UI").GetComponent<UIAllScript>().Play(mode);
        Engine.Frame(Step);
        Console.WriteLine("Playing scene " + Engine.ActiveScene);
        int lastPress = -PressGap;
        for (int frame = 0; Engine.ActiveScene != "Restart" && frame < 60 * 120; frame++)
        {
            GameObject bird = GameObject.Find("Bbird");
            bool pushDown = mode == 1 && bird != null && bird.GetComponent<SwitchBirdTez>().bn % 2 == 1;
            float fallen = bird == null ? 0f : (mode == 2 || pushDown ? 1f : -1f) * bird.transform.position.y;
            bool press = frame - lastPress >= PressGap && (fallen > 0f || Time.timeScale == 0f);
            if (press)
            {
                lastPress = frame;
                if (mode == 1 && bird != null) bird.GetComponent<SwitchBirdTez>().Flap();
            }
            Engine.MouseHeld = press;
            Engine.Frame(Step);
        }
        if (Engine.ActiveScene != "Restart")
        {
            Console.WriteLine("The round went on for two minutes; stopped.");
            return;
        }
        Engine.MouseHeld = false;
        Engine.Frame(Step);
        Console.WriteLine("Scene " + Engine.ActiveScene + " after " + Time.time.ToString("0.00") + " s of play");
        foreach (string name in new[] { "Score", "Best", "Gold", "Totalgold", "LowEgg" })
        {
            Console.WriteLine(name + ": " + GameObject.Find(name).GetComponent<Text>().text.Replace("\n", " "));
        }
    }
}
