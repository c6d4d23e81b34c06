/*
 * Checks randomizing, preview controls, outlines and quitting. The randomize tests seed
 * UnityEngine.Random so the result repeats, then compare sheet names before and after. The
 * RandomizeSettings mode decides whether parts, colours or both change. Preview tests check that
 * animation, flip and zoom reach every body part and its outline copy. The quit test runs
 * CharacterScene.Main over scripted console input.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class RandomizeTests : SceneTest
{
    /// <summary>
    /// Gives each part's current sheet name in body part order, so snapshots from before and after
    /// can be compared element by element.
    /// </summary>
    string[] Sheets() => Array.ConvertAll(manager.bodyParts, part => part.GetComponent<ReskinAnimation>().spriteSheetName);

    [Fact]
    public void RandomizeChangesPartsAndColours()
    {
        var before = Sheets();
        // A fixed seed makes the random picks the same on every run, so the NotEqual check does
        // not depend on chance.
        UnityEngine.Random.InitState(7);

        Run("Randomize");

        Assert.NotEqual(before, Sheets());
        // The saved body part must match the sheet now on slot 5, so Randomize saves what it
        // applies.
        Assert.Equal(PlayerPrefs.GetString("currentBodyPart"), Sheet(5));
        Assert.Equal("FFFFFFFF", Colour(9, "Color1_FF"));
        Assert.Equal(PlayerPrefs.GetString("headColor1Color"), Colour(4, "Color3_DD"));
    }

    [Fact]
    public void OnlyColorsKeepsThePartsAndOnlyBodyPartsKeepsTheColours()
    {
        var before = Sheets();
        Run("changeRandomSettings onlyColors", "Randomize");

        Assert.Equal(before, Sheets());
        Assert.Equal("FFFFFFFF", Colour(8, "Color1_FF"));
        // The onlyColors mode is stored as 2.
        Assert.Equal(2, PlayerPrefs.GetInt("RandomizeSettings"));

        var colours = Colour(8, "Color3_DD");
        UnityEngine.Random.InitState(7);
        // Reseeding with 7 keeps this run repeatable. In onlyBodyParts mode the sheets change but
        // slot 8's Color3_DD value stays as it was.
        Run("changeRandomSettings onlyBodyParts", "Randomize");

        Assert.NotEqual(before, Sheets());
        Assert.Equal(colours, Colour(8, "Color3_DD"));
    }
}

public class PreviewTests : SceneTest
{
    [Fact]
    public void AnimationFlipAndZoomReachEveryPart()
    {
        // ChangeAnim 6 fires the trigger "dead" on every part and on outline slot 13. CameraZoom 3
        // sets the size to 0.8, moves the character to x -0.273 and saves 3.
        Run("ChangeAnim 6", "FlipCharacter", "CameraZoom 3");

        foreach (var part in manager.bodyParts)
        {
            Assert.Equal("dead", part.GetComponent<Animator>().lastTrigger);
            Assert.True(part.GetComponent<SpriteRenderer>().flipX);
        }

        Assert.Equal("dead", manager.outlineColorBodyParts[13].GetComponent<Animator>().lastTrigger);
        Assert.True(manager.outlineColorBodyParts[13].GetComponent<SpriteRenderer>().flipX);
        Assert.Equal("true", PlayerPrefs.GetString("flipX"));
        Assert.Equal(6, PlayerPrefs.GetInt("currentAnim"));
        Assert.Equal(0.8f, Camera.main.orthographicSize);
        Assert.Equal(-0.273f, manager.character.transform.position.x);
        Assert.Equal(3, PlayerPrefs.GetInt("CameraZoom"));
    }
}

public class OutlineTests : SceneTest
{
    [Fact]
    public void EnableOutlineTogglesItsAlphaAndTheShaderValues()
    {
        Run("EnableOutline");

        var outline = manager.outlineColorBodyParts[3];
        Assert.Equal(1f, outline.GetComponent<SpriteRenderer>().material.GetColor("_Color").a);
        Assert.Equal("true", PlayerPrefs.GetString("CharacterOutline"));
        Assert.Equal("OUTLINE", manager.bodyPartNameUI.text);

        // A second call turns the outline alpha back to 0, saves "false" and returns to tab 0.
        Run("EnableOutline");

        Assert.Equal(0f, outline.GetComponent<SpriteRenderer>().material.GetColor("_Color").a);
        Assert.Equal("false", PlayerPrefs.GetString("CharacterOutline"));
        Assert.True(manager.tabs[0].activeSelf);
    }

    [Fact]
    public void OutlineRestoredOnTurnsOffWithOneClick()
    {
        Run("EnableOutline");
        // A fresh Start restores the outline as on. The next toggle must then turn it off in a
        // single click, which needs the restored state to agree with the toggle.
        Start();

        Run("EnableOutline");

        Assert.Equal("false", PlayerPrefs.GetString("CharacterOutline"));
        Assert.Equal(0f, manager.outlineColorBodyParts[0].GetComponent<SpriteRenderer>().material.GetColor("_Color").a);
    }

    [Fact]
    public void SpriteOutlineSetsItsRendererValues()
    {
        var outline = manager.outlineColorBodyParts[0].GetComponent<SpriteOutline>();
        outline.color = Color.black;
        // One frame lets SpriteOutline write its property block: _Outline 1 and the chosen colour.
        // Once it is disabled, _Outline reads 0.
        Run("frames 1");

        var values = new MaterialPropertyBlock();
        outline.GetComponent<SpriteRenderer>().GetPropertyBlock(values);
        Assert.Equal(1f, values.GetFloat("_Outline"));
        Assert.Equal(Color.black, values.GetColor("_OutlineColor"));

        outline.enabled = false;
        outline.GetComponent<SpriteRenderer>().GetPropertyBlock(values);
        Assert.Equal(0f, values.GetFloat("_Outline"));
    }
}

public class QuitTests : SceneTest
{
    [Fact]
    public void QuitEndsTheProgramAndTheLinkIsPrinted()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Commands come from the console. The output must never contain the camera size line from
        // "show", so processing has to end at QuitApplication.
        Console.SetIn(new StringReader("OpenURL\nQuitApplication\nshow\n"));

        CharacterScene.Main();

        // Puts a real standard output back so later tests print normally.
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.Contains("https://developer.example/", output.ToString());
        Assert.DoesNotContain("camera size", output.ToString());
        Assert.True(Engine.QuitRequested);
    }
}
