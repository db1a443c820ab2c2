// The engine's part for a console: loads the scene, runs its frames, and hands the player's typed
// taps and keys to it. Commands: tap NAME, key escape, wait SECONDS.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program
{
    public const float Step = 0.05f;

    public static void Main()
    {
        Scene.Load();
        PlayerLoop.Frame(Step);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float seconds = Step;
            if (words.Length != 2 || (words[0] == "wait" && !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)))
            {
                Console.WriteLine("commands: tap NAME, key escape, wait SECONDS");
                continue;
            }
            Console.WriteLine("> " + line.Trim());
            if (words[0] == "tap") Tap(words[1]);
            if (words[0] == "key" && words[1] == "escape") PlayerLoop.PressKey(KeyCode.Escape);
            Wait(seconds);
        }
    }

    /// <summary>
    /// Pointer down and click on the active object of that name, as the event system does.
    /// </summary>
    public static void Tap(string name)
    {
        GameObject target = GameObject.Find(name);
        if (target == null)
        {
            Console.WriteLine("nothing active is called " + name);
            return;
        }
        target.GetComponent<IPointerDownHandler>()?.OnPointerDown(null);
        target.GetComponent<IPointerClickHandler>()?.OnPointerClick(null);
    }

    public static void Wait(float seconds)
    {
        for (float waited = 0; waited < seconds; waited += Step) PlayerLoop.Frame(Step);
    }
}
