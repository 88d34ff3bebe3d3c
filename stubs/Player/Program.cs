// Stand-in for the Unity player: loads the start scene (InjectionRoot, main camera), runs the frame loop, and reads screen/input commands from stdin.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;

// Commands, one per line, run between frames:
//   click <scene path>            NGUI click (OnPress true/false, OnClick) on that object; a second within 0.25 s also OnDoubleClick
//   press <scene path> <seconds>  NGUI OnPress true, held over the frames for that long, then OnPress false and OnClick
//   slide <scene path> <value>    sets the UISlider there to value (0 to 1) as a drag would: OnPress true, value, OnPress false
//   type <scene path> <text>      fills and submits the UIInput there (the path is the longest prefix that names an object)
//   key <KeyCode>                 the key is down for one frame and up the next
//   tap <x> <y>                   touch screen: finger down, finger up and a TapGesture at that point, in one frame
//   hold <x> <y> <seconds>        finger down, OnFingerStationary Started, Updated each frame, Ended, then finger up
//   drag <x> <y> <dx> <dy> <seconds>  finger down, a DragGesture Started, moved by dx dy over the frames (Updated with
//                                 DeltaMove each frame), Ended, finger up
//   wait <seconds>                runs frames for that long before the next command
//   screen                        active objects, one a line: path [label "text"] [sprite name] (widgets that are on), then "--"
//   quit
// Touch points are screen pixels from the bottom-left corner (Screen is 1280x720). press, hold and drag run over the
// frames while the next commands go on (so a press and a drag can overlap); follow them with a wait to see the end.
// Each touch takes the lowest finger index that is free. A path segment Name[n] names the n-th (from 0) of the active
// siblings called Name; screen numbers such siblings when they hold something touchable (button, listener, input).
// End of input quits once the queued commands are done.
static class Program
{
    static readonly ConcurrentQueue<string> Commands = new ConcurrentQueue<string>();
    static volatile bool inputEnded;
    // The commands that run over frames (press, hold, drag), stepped once a frame; the fingers their touches hold.
    static readonly List<IEnumerator> Running = new List<IEnumerator>();
    static readonly List<int> Fingers = new List<int>();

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
        // The particles hold the ParticleSystem that Particle plays.
        foreach (string particle in new[] { "TorchParticle", "FurnaceParticle", "LavaParticle" })
            ((GameObject)Resources.Load("Prefabs/Particles/" + particle)).AddComponent<ParticleSystem>();
        // The drop-downs' lists (prefab, path to its Items) start closed, and DropDown opens them on the first click.
        foreach (var (prefab, list) in new[] { ("Game/HUD/TopButtons", "ToggleChatButton/Items"), ("Game/HUD/TTL", "Button/Items"),
                     ("MainMenu/MainMenu", "DropDown/Items"), ("Store/SkinList/SkinList", "Header/DropDown/Items") })
        {
            string path = "Prefabs/View/" + prefab;
            var go = (GameObject)Resources.Load(path);
            foreach (string segment in list.Split('/'))
            {
                var child = (GameObject)Resources.Load(path += "/" + segment);
                child.transform.parent = go.transform;
                go = child;
            }
            go.SetActive(false);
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
            Running.RemoveAll(command => !Step(command));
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
            case "press":
            case "slide":
                // The path may hold spaces, so the number is the last word.
                int last = rest.LastIndexOf(' ');
                if ((go = Find(last < 0 ? rest : rest.Substring(0, last))) == null) return false;
                float number = float.Parse(rest.Substring(last + 1), CultureInfo.InvariantCulture);
                if (verb == "press") Start(Press(go, number));
                else if (go.GetComponent<UIProgressBar>() == null) Console.WriteLine("no slider at " + rest);
                else
                {
                    UICamera.Notify(go, "OnPress", true);
                    go.GetComponent<UIProgressBar>().value = number;
                    UICamera.Notify(go, "OnPress", false);
                }
                return false;
            case "tap":
            case "hold":
            case "drag":
                float[] n = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                var at = new Vector2(n[0], n[1]);
                if (verb == "tap") Start(Tap(at));
                else if (verb == "hold") Start(Hold(at, n[2]));
                else Start(Drag(at, new Vector2(n[2], n[3]), n[4]));
                return false;
            case "type":
                // The scene path may hold spaces ("UI Root/..."), so it is the longest prefix that names an active object.
                int cut = rest.Length;
                while (cut > 0 && Resolve(rest.Substring(0, cut)) == null) cut = rest.LastIndexOf(' ', cut - 1);
                if (cut <= 0) Console.WriteLine("no object at " + rest);
                else UICamera.Type(Resolve(rest.Substring(0, cut)), cut < rest.Length ? rest.Substring(cut + 1) : "", true);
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
                List(null, null, lines);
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
        GameObject go = Resolve(path);
        if (go == null) Console.WriteLine("no object at " + path);
        return go;
    }

    // Walks the path from the active roots through active children; a segment Name[n] takes the n-th called Name.
    static GameObject Resolve(string path)
    {
        Transform found = null;
        foreach (string segment in path.Split('/'))
        {
            string name = segment;
            int open = segment.LastIndexOf('['), index = 0;
            if (open > 0 && segment.EndsWith("]") && int.TryParse(segment.Substring(open + 1, segment.Length - open - 2), out index))
                name = segment.Substring(0, open);
            found = Children(found).Where(c => c.name == name).ElementAtOrDefault(index);
            if (found == null) return null;
        }
        return found.gameObject;
    }

    // The active children of t, or the active roots when t is null.
    static List<Transform> Children(Transform t)
    {
        if (t == null) return UnityEngine.Object.FindObjectsOfType<Transform>().Where(r => r.parent == null).ToList();
        return Enumerable.Range(0, t.childCount).Select(t.GetChild).Where(c => c.gameObject.activeSelf).ToList();
    }

    // Lists t's line (unless t is null: the roots) and its children's; same-named siblings that hold something
    // touchable get their number, so that Resolve reaches each.
    static void List(Transform t, string path, List<string> lines)
    {
        if (t != null)
        {
            UILabel label = t.GetComponent<UILabel>();
            UISprite sprite = t.GetComponent<UISprite>();
            // A widget the game switched off shows nothing.
            lines.Add(path + (label != null && label.enabled ? " label \"" + label.text.Replace("\n", "\\n") + "\"" : "")
                + (sprite != null && sprite.enabled ? " sprite " + sprite.spriteName : ""));
        }
        List<Transform> children = Children(t);
        var named = children.GroupBy(c => c.name).ToDictionary(g => g.Key, g => g.ToList());
        foreach (Transform child in children)
        {
            List<Transform> same = named[child.name];
            bool touchable = child.GetComponentInChildren<UIWidgetContainer>() != null || child.GetComponentInChildren<UIEventListener>() != null
                || child.GetComponentInChildren<UIInput>() != null;
            string name = same.Count > 1 && touchable ? child.name + "[" + same.IndexOf(child) + "]" : child.name;
            List(child, t == null ? name : path + "/" + name, lines);
        }
    }

    // Runs a command's first frame now and the rest in the frames that follow.
    static void Start(IEnumerator command)
    {
        if (Step(command)) Running.Add(command);
    }

    static bool Step(IEnumerator command)
    {
        try { return command.MoveNext(); }
        catch (Exception e) { Console.WriteLine("command failed: " + e); return false; }
    }

    static IEnumerator Press(GameObject go, float seconds)
    {
        UICamera.Notify(go, "OnPress", true);
        for (float start = Time.time; Time.time - start < seconds;) yield return null;
        UICamera.Notify(go, "OnPress", false);
        UICamera.Notify(go, "OnClick", null);
    }

    static readonly FingerDownDetector Down = new FingerDownDetector();
    static readonly FingerUpDetector Up = new FingerUpDetector();
    static readonly FingerMotionDetector Motion = new FingerMotionDetector();

    // A finger touching the screen at a point, with the lowest free index.
    static FingerGestures.Finger Touch(Vector2 at)
    {
        int index = 0;
        while (Fingers.Contains(index)) index++;
        Fingers.Add(index);
        var finger = new FingerGestures.Finger { Index = index, Position = at };
        FingerGestures.FireEvent(new FingerEvent { Detector = Down, Finger = finger, Name = "OnFingerDown", Position = at });
        return finger;
    }

    static void Lift(FingerGestures.Finger finger)
    {
        Fingers.Remove(finger.Index);
        FingerGestures.FireEvent(new FingerEvent { Detector = Up, Finger = finger, Name = "OnFingerUp", Position = finger.Position });
    }

    static IEnumerator Tap(Vector2 at)
    {
        FingerGestures.Finger finger = Touch(at);
        Lift(finger);
        var tap = new TapGesture { Position = at };
        tap.Fingers.Add(finger);
        FingerGestures.FireEvent(tap);
        yield break;
    }

    static IEnumerator Hold(Vector2 at, float seconds)
    {
        FingerGestures.Finger finger = Touch(at);
        float start = Time.time;
        var phase = FingerMotionPhase.Started;
        while (true)
        {
            FingerGestures.FireEvent(new FingerMotionEvent
            {
                Detector = Motion, Finger = finger, Name = "OnFingerStationary", Position = at, Phase = phase, ElapsedTime = Time.time - start
            });
            if (phase == FingerMotionPhase.Ended) break;
            phase = Time.time - start < seconds ? FingerMotionPhase.Updated : FingerMotionPhase.Ended;
            if (phase == FingerMotionPhase.Updated) yield return null;
        }
        Lift(finger);
    }

    static IEnumerator Drag(Vector2 at, Vector2 move, float seconds)
    {
        FingerGestures.Finger finger = Touch(at);
        var drag = new DragGesture { Position = at, Phase = ContinuousGesturePhase.Started };
        drag.Fingers.Add(finger);
        FingerGestures.FireEvent(drag);
        for (float start = Time.time, done = 0; done < 1;)
        {
            yield return null;
            done = seconds > 0 ? Mathf.Min(1, (Time.time - start) / seconds) : 1;
            Vector2 to = at + move * done;
            drag.DeltaMove = to - finger.Position;
            drag.Position = finger.Position = to;
            drag.Phase = ContinuousGesturePhase.Updated;
            FingerGestures.FireEvent(new FingerMotionEvent { Detector = Motion, Finger = finger, Name = "OnFingerMove", Position = to });
            FingerGestures.FireEvent(drag);
        }
        drag.DeltaMove = Vector2.zero;
        drag.Phase = ContinuousGesturePhase.Ended;
        FingerGestures.FireEvent(drag);
        Lift(finger);
    }
}
