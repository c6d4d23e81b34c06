using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program on a new scene, with empty PlayerPrefs and its own config folder.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string root = Directory.CreateTempSubdirectory("character-tool-").FullName;
    protected CharacterScene scene;

    protected SceneTest()
    {
        Directory.CreateDirectory(Path.Combine(root, "config"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
        Start();
    }

    protected Manager manager => scene.manager;

    /// <summary>Starts the program as Main does: a new scene, then its first frame.</summary>
    protected void Start()
    {
        Engine.NewScene();
        scene = new CharacterScene();
        Engine.RunFrame();
    }

    /// <summary>Each line as typed into the program; the dialog reads its answer from the lines too.</summary>
    protected void Run(params string[] lines)
    {
        var input = new StringReader(string.Join("\n", lines));
        Console.SetIn(input);
        string line;
        while ((line = input.ReadLine()) != null)
        {
            scene.Execute(line);
        }
    }

    protected SpriteRenderer Renderer(int slot) => manager.bodyParts[slot].GetComponent<SpriteRenderer>();

    protected string Colour(int slot, string shaderColor) =>
        ColorUtility.ToHtmlStringRGBA(Renderer(slot).material.GetColor(shaderColor));

    protected string Sheet(int slot) => manager.bodyParts[slot].GetComponent<ReskinAnimation>().spriteSheetName;

    protected string[] SavedRecords()
    {
        var file = new SaveLoadCustomCharacter { path = manager.saveLoadCustomCharacter.path };
        file.Load();
        return file.characterPropertiesList.ToArray();
    }

    protected string[] Children(GameObject parent) =>
        Enumerable.Range(0, parent.transform.childCount).Select(i => parent.transform.GetChild(i).name).ToArray();

    public void Dispose()
    {
        Directory.Delete(root, true);
    }
}
