// The game's start: builds the scene, runs its frames, passes the player's taps (typed commands) to
// the handlers the scene's buttons call, and prints what changed on screen after each.
using System.Globalization;
using System.Reflection;
using System.Text;
using AppodealAds.Unity.Android;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Keeps a snapshot of the screen and of the stubs' records (Look), so each command's output
/// (Changes) lists only what differs since the previous command's output.
/// </summary>
public class Player
{
    /// <summary>
    /// Each object's activeSelf as last seen; an object created since then is absent here, so its
    /// first state is not reported as a change.
    /// </summary>
    readonly Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();
    /// <summary>
    /// Last seen text per Text component, compared the same way.
    /// </summary>
    readonly Dictionary<Text, string> texts = new Dictionary<Text, string>();
    /// <summary>
    /// Sound objects already reported, compared by reference, so playing the same name again is new
    /// and printed again.
    /// </summary>
    readonly HashSet<SoundManager.Sound> heard = new HashSet<SoundManager.Sound>();
    string music;
    /// <summary>
    /// Counts of opened URLs, videos and interstitials at the last snapshot; anything past these
    /// counts is new.
    /// </summary>
    int urls, videos, interstitials;

    public static void Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        // The repository's folder, where Assets/ is, above the player's build.
        string root = AppContext.BaseDirectory;
        // Walks up from the build's output folder, one parent at a time, until a folder holding
        // Assets is found.
        while (!Directory.Exists(Path.Combine(root, "Assets")))
            root = Path.GetDirectoryName(root);
        string data = Path.Combine(root, "Assets"), saves = Path.Combine(root, "saves");
        bool android = false, demo = false;
        // --data and --saves consume the next argument (i is advanced past it); anything
        // unrecognised prints the usage and exits before the scene is built.
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--android")
                android = true;
            else if (args[i] == "--data")
                data = Path.GetFullPath(args[++i]);
            else if (args[i] == "--saves")
                saves = Path.GetFullPath(args[++i]);
            else if (args[i] == "demo")
                demo = true;
            else
            {
                Console.Error.WriteLine("usage: player [demo] [--android] [--data DIR] [--saves DIR]");
                return;
            }
        }
        var player = new Player();
        Console.Write(player.Start(data, saves, android, demo));
        string line;
        // Commands run until the game quits or input ends; at end of input a quit is sent so the
        // game's quit handling still runs and its changes print.
        while (!Engine.quitting && (line = Console.ReadLine()) != null)
            Console.Write(player.Do(line));
        if (!Engine.quitting)
            Console.Write(player.Do("quit"));
    }

    /// <summary>Builds the scene, loads it and runs its first frame.</summary>
    public string Start(string dataPath, string savesPath, bool android, bool demo = false)
    {
        Scene.Build(dataPath, savesPath, android, demo);
        return Load();
    }

    /// <summary>Loads the scene built and runs its first frame.</summary>
    public string Load()
    {
        Look();
        Engine.Load();
        Engine.Frame();
        return Changes("start");
    }

    /// <summary>One command; returns what changed on screen.</summary>
    public string Do(string line)
    {
        // Text after '#' is dropped, so "wait 2 # settle" runs "wait 2"; a blank or comment-only
        // line returns nothing and runs no frame.
        int comment = line.IndexOf('#');
        string command = (comment < 0 ? line : line.Substring(0, comment)).Trim();
        if (command.Length == 0)
            return "";
        // Split at the first space only, so the argument keeps any spaces it has.
        string[] parts = command.Split(' ', 2);
        string arg = parts.Length > 1 ? parts[1].Trim() : null;
        switch (parts[0])
        {
            case "wait":
                // Parsed with the invariant culture, so "wait 0.5" reads the same under any system
                // locale.
                Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
                break;
            case "key":
                // The name must match a KeyCode member, such as "key Escape"; one frame then runs,
                // during which the key reads as down.
                Input.Press(Enum.Parse<KeyCode>(arg));
                Engine.Frame();
                break;
            case "show":
            case "hide":
                // The first object with that exact name; a miss returns an error without running a
                // frame or taking a new snapshot.
                var target = Engine.Objects.FirstOrDefault(o => o.name == arg);
                if (target == null)
                    return "no object " + arg + "\n";
                target.SetActive(parts[0] == "show");
                Engine.Frame();
                break;
            // pause, resume and quit run no frame of their own before the changes are listed.
            case "pause":
                Engine.Pause(true);
                break;
            case "resume":
                Engine.Pause(false);
                break;
            case "quit":
                Engine.Quit();
                break;
            default:
                // Anything else is read as [name/]Type.Method; on an error no frame runs and the
                // snapshot is kept, so changes a failing handler made before throwing appear in
                // the next command's output.
                string error = Call(parts[0], arg);
                if (error != null)
                    return error + "\n";
                Engine.Frame();
                break;
        }
        return Changes(command);
    }

    /// <summary>[name/]Type.Method: the public method of the scene's component of that type.</summary>
    static string Call(string target, string arg)
    {
        // The last slash and dot split the target: "fireproofPanel/fireproof.SetFireproof" gives
        // object fireproofPanel, type fireproof, method SetFireproof; with no slash, slash is -1
        // and the type starts at index 0.
        int slash = target.LastIndexOf('/'), dot = target.LastIndexOf('.');
        if (dot < 0)
            return "unknown command " + target;
        string objectName = slash < 0 ? null : target.Substring(0, slash);
        string typeName = target.Substring(slash + 1, dot - slash - 1), methodName = target.Substring(dot + 1);
        // Objects in Engine.Objects order and components in each object's order; the first whose
        // runtime type name matches wins, so without an object name the earliest such component in
        // the scene is called.
        var component = Engine.Objects.Where(o => objectName == null || o.name == objectName)
            .SelectMany(o => o.GetComponents<Component>()).FirstOrDefault(c => c.GetType().Name == typeName);
        if (component == null)
            return "no component " + target.Substring(0, dot);
        // Chosen by name and parameter count alone: no argument selects a parameterless method, an
        // argument a one-parameter one.
        var method = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
            .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (arg == null ? 0 : 1));
        if (method == null)
            return "no method " + target;
        // The argument text is converted to the parameter's type, so "GameScript.answersBttns 3"
        // passes the int 3.
        var args = arg == null ? null : new[] { Convert.ChangeType(arg, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
        try
        {
            method.Invoke(component, args);
        }
        catch (TargetInvocationException e)
        {
            // A handler's exception is kept in Engine.errors and its text becomes the command's
            // output.
            Engine.errors.Add(e.InnerException);
            return e.InnerException.ToString();
        }
        return null;
    }

    /// <summary>Objects shown or hidden, texts changed, music and sounds started, addresses opened, ads shown.</summary>
    string Changes(string title)
    {
        // The output starts with "> " and the title, then one indented line per change with a
        // fixed-width label.
        var output = new StringBuilder("> " + title + "\n");
        foreach (var o in Engine.Objects)
            if (shown.TryGetValue(o, out bool was) && was != o.activeSelf)
                output.Append(o.activeSelf ? "  shown  " : "  hidden ").Append(o.name).Append('\n');
        foreach (var o in Engine.Objects)
        {
            var text = o.GetComponent<Text>();
            if (text != null && texts.TryGetValue(text, out string before) && before != text.text)
                output.Append("  text   ").Append(o.name).Append(": ").Append(text.text).Append('\n');
        }
        // Only a new non-null track is printed; music stopping prints nothing.
        if (SoundManager.music != music && SoundManager.music != null)
            output.Append("  music  ").Append(SoundManager.music).Append('\n');
        foreach (var sound in SoundManager.sounds.Where(s => !heard.Contains(s)))
            output.Append("  sound  ").Append(sound.name).Append('\n');
        foreach (var url in Application.openedURLs.Skip(urls))
            output.Append("  url    ").Append(url).Append('\n');
        // Compares counts only, so two videos since the last snapshot still print a single line.
        if (Advertisement.videosShown > videos)
            output.Append("  ad     video\n");
        if (AndroidAppodealClient.interstitialsShown > interstitials)
            output.Append("  ad     interstitial\n");
        // The snapshot is retaken here, so the next command's output starts from this state.
        Look();
        return output.ToString();
    }

    /// <summary>
    /// Records activeSelf of every object and the text of each one with a Text component, including
    /// objects created since the last call.
    /// </summary>
    void Look()
    {
        foreach (var o in Engine.Objects)
        {
            shown[o] = o.activeSelf;
            var text = o.GetComponent<Text>();
            if (text != null)
                texts[text] = text.text;
        }
        music = SoundManager.music;
        heard.UnionWith(SoundManager.sounds);
        urls = Application.openedURLs.Count;
        videos = Advertisement.videosShown;
        interstitials = AndroidAppodealClient.interstitialsShown;
    }
}
