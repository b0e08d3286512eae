// The start: does the engine's part. It opens scene 0, then reads commands on standard input, one a
// line, echoing each as "> line" before what it prints:
//   wait S                   runs S seconds of frames (60 a second)
//   key NAME                 presses a key (Escape) for one frame
//   click METHOD [ARG...]    calls the public method of the first active script that has it, then a
//                            frame; an argument is a number, true/false or the name of a scene object
//   trigger OBJECT TAG       an object tagged TAG enters the trigger of OBJECT, then a frame
//   set TYPE.FIELD VALUE     sets a static field, or one on the first active object of that type
//   get TYPE.FIELD           prints it
//   load SCENE               opens a scene by name, as Application.LoadLevel would
//   show                     prints the scene and each object in it
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
    static bool realTime;

    public static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        realTime = true;
        Scenes.Use();
        PlayerLoop.Open(Scenes.BuildList[0]);
        string line;
        while (!PlayerLoop.Quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("cannot run it: " + e.Message);
            }
        }
    }

    /// <summary>Runs one command.</summary>
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "wait":
                for (var n = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * 60); n > 0 && !PlayerLoop.Quit; n--)
                {
                    PlayerLoop.Frame();
                    // Frames keep to real time, so the game's timer thread runs alongside them.
                    if (realTime) Thread.Sleep(1000 / 60);
                }
                return;
            case "key": PlayerLoop.Press(Enum.Parse<KeyCode>(words[1])); break;
            case "click": Click(words[1], words.Skip(2).ToArray()); break;
            case "trigger": PlayerLoop.Trigger(Find(words[1]), words[2]); break;
            case "load": Application.LoadLevel(words[1]); break;
            case "set":
                var field = Field(words[1], out var target);
                field.SetValue(target, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, words[2])
                    : Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
                return;
            case "get": Console.WriteLine(Field(words[1], out target).GetValue(target)); return;
            case "show": Show(); return;
            default: throw new ArgumentException("unknown command " + words[0]);
        }
        PlayerLoop.Frame();
    }

    /// <summary>The first object of the scene with that name.</summary>
    public static GameObject Find(string name) =>
        PlayerLoop.Objects.FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no object " + name);

    static void Click(string name, string[] args)
    {
        var (script, method) = PlayerLoop.Behaviours().Select(s => (s, m: s.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)))
            .FirstOrDefault(x => x.m != null && x.m.GetParameters().Length == args.Length);
        if (method == null) throw new ArgumentException("no active script has " + name);
        PlayerLoop.Invoke(script, method, method.GetParameters().Select((p, i) =>
            p.ParameterType == typeof(GameObject) ? Find(args[i])
            : typeof(Component).IsAssignableFrom(p.ParameterType) ? Find(args[i]).GetComponents<Component>().First(p.ParameterType.IsInstanceOfType)
            : Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
    }

    static FieldInfo Field(string path, out object target)
    {
        var names = path.Split('.');
        var type = new[] { typeof(GlobalScripts).Assembly, typeof(Time).Assembly }.SelectMany(a => a.GetTypes()).First(t => t.Name == names[0]);
        var field = type.GetField(names[1]);
        target = field.IsStatic ? null : Object.FindObjectOfType(type);
        return field;
    }

    static void Show()
    {
        Console.WriteLine($"scene {Application.loadedLevelName} timeScale {Time.timeScale} volume {AudioListener.volume} mode {GlobalScripts.Mode} state {GlobalScripts.gameState}");
        Show(null, "");
    }

    static void Show(Transform parent, string indent)
    {
        foreach (var g in PlayerLoop.Objects.Where(g => g.transform.parent == parent).ToList())
        {
            var text = indent + g.name + (g.activeSelf ? "" : " (inactive)");
            if (g.GetComponent<UILabel>() is UILabel label) text += " \"" + label.text + "\"";
            if (g.GetComponent<UISprite>() is UISprite sprite) text += " fill " + sprite.fillAmount;
            if (g.GetComponent<UIButton>() is UIButton button) text += " sprite " + button.normalSprite;
            if (g.GetComponent<UnityEngine.UI.Image>() is UnityEngine.UI.Image image) text += " fill " + image.fillAmount;
            Console.WriteLine(text);
            Show(g.transform, indent + "  ");
        }
    }
}
