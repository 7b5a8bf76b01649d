using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays from the main menu through host/, as a player would, with an empty PlayerPrefs
/// store (no file) and the scripts' static fields as a new run has them.
/// </summary>
public abstract class Play
{
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        PlayerPrefs.values.Clear();
        Level.levelCounter = 0;
        Scenes.sceneCounter = 0;
        GamePlay.cash = 0;
        Store.tempHealthAddition1 = 0;
        Console.SetOut(output);
        Program.Start();
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands)
            Program.Run(command);
    }

    protected static string Scene
    {
        get { return Program.BuildScenes[SceneManager.loadedIndex]; }
    }

    protected static GameObject Obj(string name)
    {
        return SceneManager.objects.Single(o => o.name == name);
    }

    protected static bool Shown(string name)
    {
        return Obj(name).activeInHierarchy;
    }

    /// <summary>From the main menu to the level's GamePlay scene.</summary>
    protected static void StartLevel(int level)
    {
        Run("click Play", level <= 12 ? "click Scene1" : "click Scene2", "click Next", "click InstructionBack",
            "click Level" + level, "click Play1", "wait 2");
        Assert.Equal("GamePlay", Scene);
    }
}
