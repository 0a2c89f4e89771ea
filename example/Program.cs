// The start: does the engine's part for the game scene. It builds the scene, runs its first frame,
// then reads commands from standard input, one a line, until end of input or Application.Quit:
//   Type.Method   calls that public method on the scene's first component of that type
//   tap X Y       the player presses and releases at screen point X, Y
//   wait S        runs S seconds of frames
//   show          prints what a player would see and hear
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

GameScene.Register();
Host.Load("Game");
Host.Frame();
string line;
while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        if (words.Length == 3 && words[0] == "tap")
        {
            Host.Tap(Number(words[1]), Number(words[2]));
        }
        else if (words.Length == 2 && words[0] == "wait")
        {
            Host.Run(Number(words[1]));
        }
        else if (words.Length == 1 && words[0] == "show")
        {
            Show();
        }
        else
        {
            Press(line.Trim());
        }
    }
    catch (Exception e)
    {
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
}

static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

// As a UI button does: a parameter gets its default value.
static void Press(string command)
{
    string[] parts = command.Split('.');
    Type type = parts.Length == 2 ? typeof(Gamemaneger).Assembly.GetType(parts[0]) : null;
    MethodInfo method = type?.GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance);
    Component target = type == null ? null : Host.objects.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
    if (method == null || method.DeclaringType.Assembly != type.Assembly)
    {
        Console.WriteLine("Unknown command: " + command);
    }
    else if (target == null)
    {
        Console.WriteLine("No " + type.Name + " in the scene");
    }
    else
    {
        object[] args = method.GetParameters()
            .Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
        method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}

static void Show()
{
    foreach (GameObject o in Host.objects.Where(o => o.activeSelf))
    {
        string seen = o.name + " " + o.transform.position;
        if (o.GetComponent<Text>() is Text text)
        {
            seen += " text \"" + text.text + "\"";
        }
        if (o.GetComponent<Image>() is Image image)
        {
            seen += " fill " + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture);
        }
        if (o.GetComponent<Canvas>() is Canvas canvas)
        {
            seen += canvas.enabled ? " canvas on" : " canvas off";
        }
        if (o.GetComponent<Animation>() is Animation animation && animation.lastClip != null)
        {
            seen += " animation " + animation.lastClip;
        }
        if (o.GetComponent<AudioSource>() is AudioSource sound && sound.isPlaying)
        {
            seen += " sound playing, volume " + sound.volume.ToString("0.##", CultureInfo.InvariantCulture) + (sound.mute ? ", muted" : "");
        }
        Console.WriteLine(seen);
    }
}
