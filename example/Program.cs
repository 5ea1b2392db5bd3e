// The host's part: builds the scene, starts it, and plays it from typed commands, one a line, read
// from standard input until the game quits, or until the input ends, which closes the app. See README.md
// for the commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scene.Build();
        Engine.Start();
        Engine.Frame();
        string line;
        while (!Engine.isQuitting && (line = Console.ReadLine()) != null)
        {
            Execute(line);
        }
        if (!Engine.isQuitting)
        {
            Application.Quit();
        }
    }

    public static void Execute(string p_line)
    {
        string[] words = Regex.Matches(p_line, "\"[^\"]*\"|\\S+").Select(match => match.Value.Trim('"')).ToArray();
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "press":
                Engine.Safely(() => Press(words[1], words.Skip(2).ToArray()));
                Frames(1);
                break;
            case "down":
            case "move":
                Input.SetTouch(words[0] == "down" || Input.GetMouseButton(0), new Vector3(Number(words[1]), Number(words[2]), 0.0f));
                Frames(1);
                break;
            case "up":
                Input.SetTouch(false, Input.mousePosition);
                Frames(1);
                break;
            case "key":
                Input.PressKey(Enum.Parse<KeyCode>(words[1]));
                Frames(1);
                break;
            case "wait":
                Frames((int)Math.Round(Number(words[1]) * 60.0f));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + p_line);
                break;
        }
    }

    // A UI button that calls the public GameScene method, with its arguments; the click takes a frame.
    static void Press(string p_method, string[] p_args)
    {
        MethodInfo method = typeof(GameScene).GetMethod(p_method);
        object[] values = method.GetParameters().Select((parameter, i) => i < p_args.Length ? Convert(p_args[i], parameter.ParameterType) : parameter.DefaultValue).ToArray();
        method.Invoke(GameScene.instance, values);
    }

    static object Convert(string p_text, Type p_type)
    {
        if (p_type == typeof(Vector3))
        {
            float[] xyz = p_text.Split(',').Select(Number).ToArray();
            return new Vector3(xyz[0], xyz[1], xyz[2]);
        }
        return p_type.IsEnum ? Enum.Parse(p_type, p_text) : System.Convert.ChangeType(p_text, p_type, CultureInfo.InvariantCulture);
    }

    static float Number(string p_text)
    {
        return float.Parse(p_text, CultureInfo.InvariantCulture);
    }

    static void Frames(int p_count)
    {
        for (int i = 0; i < p_count && !Engine.isQuitting; i++)
        {
            Engine.Frame();
        }
    }

    // The state, the spinner's position on screen, and every active text that is not empty.
    static void Show()
    {
        GameScene scene = GameScene.instance;
        Vector3 spinner = Camera.main.WorldToScreenPoint(scene.m_objectMasterFidget.transform.position);
        Console.WriteLine("state " + scene.m_eState + ", spinner at " + Math.Round(spinner.x) + " " + Math.Round(spinner.y));
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>().Where(text => text.gameObject.activeInHierarchy && text.text != string.Empty))
        {
            Console.WriteLine("  " + text.gameObject.name + ": " + text.text.Replace("\n", " / "));
        }
    }
}
