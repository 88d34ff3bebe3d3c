// Stand-in for the Unity player: loads the start scene (InjectionRoot, main camera), runs the frame loop, and reads screen/input commands from stdin.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;

// Commands, one per line, run between frames:
//   click <scene path>            NGUI click (OnPress true/false, OnClick) on that object
//   type <scene path> <text>      fills and submits the UIInput there (the path is the longest prefix that names an object)
//   key <KeyCode>                 the key is down for one frame and up the next
//   wait <seconds>                runs frames for that long before the next command
//   screen                        active objects, one a line: path [label "text"] [sprite name], then "--"
//   quit
// End of input quits once the queued commands are done.
static class Program
{
    static readonly ConcurrentQueue<string> Commands = new ConcurrentQueue<string>();
    static volatile bool inputEnded;

    static void Main()
    {
        new Thread(ReadInput) { IsBackground = true, Name = "stdin" }.Start();

        // What the start's prefabs carry (Resources gives blank placeholders): "UI Root" holds the game's UIRoot and
        // NGUI's camera child, which the game finds through UIRootInheritor.Camera and UICamera.mainCamera;
        // "SoundSource" (the audio pool's item) holds an AudioSource.
        var uiRoot = (GameObject)Resources.Load("Prefabs/UI Root");
        uiRoot.AddComponent<Planet.View.UIRootInheritor.UIRootInheritor>();
        var camera = (GameObject)Resources.Load("Prefabs/UI Root/Camera");
        camera.transform.parent = uiRoot.transform;
        camera.AddComponent<Camera>();
        camera.AddComponent<UICamera>();
        ((GameObject)Resources.Load("Prefabs/SoundSource")).AddComponent<AudioSource>();
        // "Entity/Player" holds its head ("Camera") at the eye height that PlayerController applies on respawn.
        var head = (GameObject)Resources.Load("Prefabs/Entity/Player/Camera");
        head.transform.parent = ((GameObject)Resources.Load("Prefabs/Entity/Player")).transform;
        head.transform.localPosition = new Vector3(0f, 1.6f, 0f);
        // "Toolbox/Hotbar" has an inner background as wide as the nine buttons and the inventory button it holds.
        var inner = (GameObject)Resources.Load("Prefabs/View/Game/Toolbox/Hotbar/InnerBackground");
        inner.transform.parent = ((GameObject)Resources.Load("Prefabs/View/Game/Toolbox/Hotbar")).transform;
        inner.AddComponent<UISprite>().width = 660;
        // "HUD/Stats/LivesStats" and "ArmorStats" hold the ten icons that StatsView reads by their names 0 to 9.
        foreach (string stats in new[] { "LivesStats", "ArmorStats" })
            for (int i = 0; i < 10; i++)
            {
                var icon = (GameObject)Resources.Load("Prefabs/View/Game/HUD/Stats/" + stats + "/" + i);
                icon.transform.parent = ((GameObject)Resources.Load("Prefabs/View/Game/HUD/Stats/" + stats)).transform;
                icon.AddComponent<UISprite>();
            }
        // The game's scripts: on a blank placeholder they find the components they fetch.
        PlayerLoop.gameAssembly = typeof(Planet.InjectionRoot).Assembly;
        // The start scene: the object carrying InjectionRoot.
        new GameObject("InjectionRoot").AddComponent<Planet.InjectionRoot>();

        Stopwatch clock = Stopwatch.StartNew();
        double last = 0, waitUntil = 0;
        var keysUp = new List<KeyCode>();
        bool quit = false, first = true;
        while (!quit && !PlayerLoop.quitRequested)
        {
            double frameTime = 1.0 / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
            double now = clock.Elapsed.TotalSeconds;
            PlayerLoop.Frame(first ? (float)frameTime : (float)(now - last));
            last = now;
            if (first) PlayerLoop.Focus(true);
            first = false;

            foreach (KeyCode k in keysUp) PlayerLoop.SetKey(k, false);
            keysUp.Clear();
            string line;
            if (clock.Elapsed.TotalSeconds >= waitUntil)
            {
                if (Commands.TryDequeue(out line))
                {
                    try { quit = Run(line.Trim(), keysUp, ref waitUntil, clock.Elapsed.TotalSeconds); }
                    catch (Exception e) { Console.WriteLine("command failed: " + e); }
                    Console.Out.Flush();
                }
                else if (inputEnded && Commands.IsEmpty) quit = true;
            }

            double sleep = last + frameTime - clock.Elapsed.TotalSeconds;
            if (sleep > 0) Thread.Sleep(TimeSpan.FromSeconds(sleep));
        }
        PlayerLoop.Quit();
        Console.Out.Flush();
        // The player's process ends here, worker threads the game left running included.
        Environment.Exit(0);
    }

    static void ReadInput()
    {
        string line;
        while ((line = Console.In.ReadLine()) != null) Commands.Enqueue(line);
        inputEnded = true;
    }

    static bool Run(string line, List<KeyCode> keysUp, ref double waitUntil, double now)
    {
        int space = line.IndexOf(' ');
        string verb = space < 0 ? line : line.Substring(0, space);
        string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        GameObject go;
        switch (verb)
        {
            case "":
                return false;
            case "quit":
                return true;
            case "click":
                if ((go = Find(rest)) != null) UICamera.Click(go);
                return false;
            case "type":
                // The scene path may hold spaces ("UI Root/..."), so it is the longest prefix that names an active object.
                int cut = rest.Length;
                while (cut > 0 && GameObject.Find(rest.Substring(0, cut)) == null) cut = rest.LastIndexOf(' ', cut - 1);
                if (cut <= 0) Console.WriteLine("no object at " + rest);
                else UICamera.Type(GameObject.Find(rest.Substring(0, cut)), cut < rest.Length ? rest.Substring(cut + 1) : "", true);
                return false;
            case "key":
                KeyCode key;
                if (!Enum.TryParse(rest, true, out key)) { Console.WriteLine("no key " + rest); return false; }
                PlayerLoop.SetKey(key, true);
                keysUp.Add(key);
                return false;
            case "wait":
                waitUntil = now + double.Parse(rest, CultureInfo.InvariantCulture);
                return false;
            case "screen":
                // Repeated lines (pooled copies such as map chunklets) are printed once, with their count.
                var lines = new List<string>();
                foreach (Transform root in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null)) List(root, root.name, lines);
                foreach (var g in lines.GroupBy(l => l)) Console.WriteLine(g.Key + (g.Count() > 1 ? " x" + g.Count() : ""));
                Console.WriteLine("--");
                return false;
            default:
                Console.WriteLine("unknown command: " + line);
                return false;
        }
    }

    static GameObject Find(string path)
    {
        GameObject go = GameObject.Find(path);
        if (go == null) Console.WriteLine("no object at " + path);
        return go;
    }

    static void List(Transform t, string path, List<string> lines)
    {
        UILabel label = t.GetComponent<UILabel>();
        UISprite sprite = t.GetComponent<UISprite>();
        lines.Add(path + (label != null ? " label \"" + label.text.Replace("\n", "\\n") + "\"" : "") + (sprite != null ? " sprite " + sprite.spriteName : ""));
        for (int i = 0; i < t.childCount; i++)
            if (t.GetChild(i).gameObject.activeSelf) List(t.GetChild(i), path + "/" + t.GetChild(i).name, lines);
    }
}
