// The start: does the host's part for the game's scripts. It loads the scene, runs its frames and
// carries out a player's commands, one a line on standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using cn.sharesdk.unity3d;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A blank line returns before anything runs. Every other command is echoed, carried out and
/// followed by one more second.
/// </summary>
public static class MainScene
{
    /// <summary>Builds the scene anew, as a launch of the game does, and runs its first second.</summary>
    public static void Load()
    {
        Host.Clear();
        GameObject main = new GameObject("Main");
        AudioSource music = main.AddComponent<AudioSource>();
        main.AddComponent<SendCommonEvent>();
        // The same AudioSource is FyberUIManger's background music, so its NotCanPlay and
        // SetCanPlay commands show in the scene print as this source's enabled flag.
        main.AddComponent<FyberUIManger>().m_bgMusic = music;
        main.AddComponent<FyberBanner>();
        main.AddComponent<ShareSDK>();
        main.AddComponent<Demo>();
        Text log = main.AddComponent<Text>();
        PlayIOSAD ios = main.AddComponent<PlayIOSAD>();
        // The Text component on Main is where PlayIOSAD writes its log.
        ios.mLogTxt = log;
        // A launched copy of the program takes its ad switch server from AD_SERVER_URL, as
        // IOSAdTests sets it for each launch; without the variable a fixed loopback address is
        // used.
        ios.ADServerUrl = Environment.GetEnvironmentVariable("AD_SERVER_URL") ?? "http://127.0.0.1:8800/";

        GameObject path = new GameObject("Path");
        // Path starts hidden; entering AnimatorEndNotActive on the tip shows it.
        path.SetActive(false);
        GameObject tip = new GameObject("PathTip");
        // These three behaviours are what the state command finds by type name on the tip's
        // Animator.
        tip.AddComponent<Animator>().behaviours.AddRange(new StateMachineBehaviour[] { new AnimatorEndNotActive(), new AnimatorEndNotActive1(), new AnimatorEndShowTp() });
        tip.AddComponent<PathAnimatorCancenlParse>().Path_2 = path;

        GameObject role = new GameObject("Role");
        // Role is taken off the root list so it serves only as MapAnimatorEnd's prefab: it is left
        // out of the scene print and of Objects, and each AnimatorMapEnd entry adds a Role(Clone)
        // under Map instead.
        Host.Roots.Remove(role);
        GameObject map = new GameObject("Map");
        map.AddComponent<Animator>().behaviours.Add(new AnimatorMapEnd());
        MapAnimatorEnd mapEnd = map.AddComponent<MapAnimatorEnd>();
        mapEnd.RolePrefab = role;
        // PlayerScale 2 is the local scale each cloned role ends up with, as AnimatorTests checks.
        mapEnd.LevelInfo = new GameLevelDataTableInfo { PlayerScale = 2 };
        Host.Run(1);
    }

    /// <summary>Carries out one command, then runs one more second.</summary>
    public static void Command(string line)
    {
        // A quoted run keeps its spaces and loses its quotes: Demo.SharSdkButtonOnclick "a new
        // high score" "Path" gives three words, and "" gives an empty word.
        string[] words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
        if (words.Length == 0) return;
        Console.WriteLine("> " + line);
        // A missing word, an unknown name or an argument that cannot be converted is printed
        // rather than ending the program, and the second after it still runs.
        try
        {
            if (words[0] == "scene")
            {
                foreach (GameObject root in Host.Roots) Print(root, "");
            }
            else if (words[0] == "key")
            {
                // Enum.Parse is case-sensitive, so "key Escape" works and "key escape" is reported
                // as an error.
                Host.Press(Enum.Parse<KeyCode>(words[1]));
            }
            else if (words[0] == "state")
            {
                // The first behaviour in scene order whose type name equals the word is used; with
                // none, First throws and the error is printed.
                var (animator, state) = Objects().SelectMany(o => o.GetComponents<Animator>())
                    .SelectMany(a => a.behaviours.Select(b => (a, b))).First(p => p.b.GetType().Name == words[1]);
                // The animator's object is made active first, so a behaviour that hides it starts
                // from an active object whatever an earlier command left.
                animator.gameObject.SetActive(true);
                state.OnStateEnter(animator, new AnimatorStateInfo(), 0);
            }
            else
            {
                // Any other command has the form Type.Method followed by its arguments; a first
                // word without a dot fails at names[1].
                string[] names = words[0].Split('.');
                Component component = Objects().SelectMany(o => o.GetComponents<Component>()).First(c => c.GetType().Name == names[0]);
                // The method is chosen by name and argument count only. Among public overloads
                // with the same count, the first one GetMethods returns wins.
                MethodInfo method = component.GetType().GetMethods().First(m => m.Name == names[1] && m.GetParameters().Length == words.Length - 1);
                // Each word is converted to its parameter's type, so "PlayIOSAD.PlayIOSAD_BannerAD
                // 2" passes the number 2 to an int parameter.
                object[] args = method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType)).ToArray();
                method.Invoke(component, args);
            }
        }
        catch (Exception e)
        {
            // GetBaseException unwraps the TargetInvocationException that Invoke puts around the
            // method's own exception, so the method's message is printed.
            Console.WriteLine("cannot do '" + line + "': " + e.GetBaseException().Message);
        }
        Host.Run(1);
    }

    /// <summary>Every object of the scene, active or not.</summary>
    static IEnumerable<GameObject> Objects()
    {
        return Host.Roots.SelectMany(Tree);
    }

    /// <summary>
    /// Walks each tree depth-first, parent before children, inactive objects included; this order
    /// decides which match the commands' First picks.
    /// </summary>
    static IEnumerable<GameObject> Tree(GameObject gameObject)
    {
        return new[] { gameObject }.Concat(gameObject.transform.Cast<Transform>().SelectMany(t => Tree(t.gameObject)));
    }

    static void Print(GameObject gameObject, string indent)
    {
        Console.WriteLine("{0}{1} active={2} position={3} scale={4}", indent, gameObject.name, gameObject.activeSelf,
            gameObject.transform.localPosition, gameObject.transform.localScale);
        foreach (Component component in gameObject.GetComponents<Component>())
        {
            // Only Behaviour components have an enabled flag, so others print their type name
            // alone.
            Console.WriteLine(indent + "  - " + component.GetType().Name + (component is Behaviour b ? " enabled=" + b.enabled : ""));
        }
        foreach (Transform child in gameObject.transform) Print(child.gameObject, indent + "  ");
    }
}

public static class Program
{
    public static void Main()
    {
        MainScene.Load();
        string line;
        // Quitting is checked before each read, so after a command that quits the game, such as
        // key Escape, no further line is read; end of input also ends the loop.
        while (!Host.Quitting && (line = Console.ReadLine()) != null)
        {
            MainScene.Command(line);
        }
        if (Host.Quitting) Console.WriteLine("the game quit");
    }
}
