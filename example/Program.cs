// The host: lays out the meat scene as the Unity editor would and plays it, with a tap at each seconds:x,y.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each Add puts its component in Engine.loop and calls its Awake at once, so the fields set
    /// below are filled after Awake but before the first Step calls Start. Frames of 0.1 s then run
    /// until Engine.loop is empty, which happens when the stub LoadScene clears it.
    /// </summary>
    public static void Main(string[] args)
    {
        var game = Add<MeatGame>();
        game.pass = Label();
        game.fail = Label();
        game.instructionPanel = Add<Image>();
        game.instructions = Add<TextMeshProUGUI>();
        game.progress = Add<Image>();
        game.timebar = Add<Timebar>(game.progress.gameObject);
        game.timebar.man = game;
        game.timebar.enabled = false;
        game.marker = Add<Marker>();
        var meat = Add<ParticleSystem>().gameObject;
        game.meat = Add<Image>(meat);
        Add<Meat>(meat).marker = game.marker;
        var timer = Add<Timer>();
        timer.LoadingScreenTimeMin = 1;
        timer.LoadingScreenTimeMax = 2;

        // Each argument is split on ':' and ',' into [seconds, x, y], so "2:1.5,0" gives [2, 1.5,
        // 0].
        var taps = args.Select(arg => arg.Split(':', ',').Select(float.Parse).ToArray()).ToArray();
        for (int frame = 1; Engine.loop.Count > 0; frame++)
        {
            // A tap lands on the frame whose number is its seconds times ten, rounded, so 2 s is
            // frame 20. Touches are replaced every frame, so each tap lasts one frame.
            Input.touches = taps.Where(tap => (int)MathF.Round(tap[0] * 10) == frame)
                .Select(tap => new Touch(new Vector3(tap[1], tap[2], 0), TouchPhase.Began)).ToArray();
            Engine.Step(0.1f);
            if (frame % 10 == 0)
                Console.WriteLine($"{frame / 10} s: loading {Engine.loop.Contains(timer)}, instructions {game.instructionPanel.enabled}, " +
                    $"time {game.progress.fillAmount:0.#}, meat {meat.transform.localScale.x:0.#}, marker {game.marker.transform.localPosition.y:0.##}");
        }
        Console.WriteLine($"{(game.pass.enabled ? "PASS" : "FAIL")}, next scene: {SceneManager.loadedScene}");
    }

    /// <summary>
    /// Without a GameObject a new one is made; passing one, as for the meat, puts several
    /// components on the same object.
    /// </summary>
    static T Add<T>(GameObject obj = null) where T : Component, new() => (obj ?? new GameObject()).AddComponent<T>();

    static Image Label()
    {
        var image = Add<Image>();
        var label = new GameObject();
        label.SetActive(false);
        label.transform.SetParent(image.transform);
        return image;
    }
}
