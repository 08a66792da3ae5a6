using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game through the example, as a player would: its scenes, frames and commands.
/// </summary>
static class Game
{
    public static string Folder;
    static StringWriter output;

    /// <summary>
    /// A first run with a new save folder, on the intro scene; what the game prints is kept.
    /// </summary>
    public static void Start()
    {
        if (Folder != null)
        {
            Directory.Delete(Folder, true);
        }
        Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Restart();
    }

    /// <summary>
    /// A later run on the same save folder.
    /// </summary>
    public static void Restart()
    {
        output = new StringWriter();
        Console.SetOut(output);
        Program.Start(Folder);
    }

    public static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Run(line);
        }
    }

    public static void Hangar()
    {
        Run("frames 62", "scene hangar", "frames 1");
    }

    public static string Output => output.ToString();

    public static bool Active(string name) => GameObject.Find(name) != null;

    public static Transform Part(string name) => GameObject.Find(name).transform;

    public static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    public static string[] Under(string name) => Engine.Objects.Where(o => o.transform.parent?.gameObject.name == name).Select(o => o.name).ToArray();

    public static T Get<T>() where T : Component => Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);

    public static void Near(float x, float y, float z, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 2);
        Assert.Equal(y, actual.y, 2);
        Assert.Equal(z, actual.z, 2);
    }
}
