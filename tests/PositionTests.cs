/*
 * Checks keyboard nudging of parts and typed sorting layers. A key press moves the current tab's
 * part by 0.01, measured from the character's position. Each move is saved under the part name
 * plus PosX or PosY. The layer tests type into input fields and compare the renderer's
 * sortingOrder with the saved int.
 */
using UnityEngine;
using Xunit;

public class PositionTests : SceneTest
{
    [Fact]
    public void KeysMoveTheSelectedPartAndSaveIt()
    {
        // Trace on hair, tab 1: D gives +0.01, LeftArrow -0.01 and A -0.01, so x ends at start -
        // 0.01. W gives y = start + 0.01. The hat in slot 0 must not move.
        Run("ActiveCurrentTab 1", "key D", "key W", "key LeftArrow", "frames 1", "key A");

        var start = manager.character.transform.position;
        Assert.Equal(start.x - 0.01f, manager.bodyParts[1].transform.position.x, 4);
        Assert.Equal(start.y + 0.01f, manager.bodyParts[1].transform.position.y, 4);
        Assert.Equal(start.x - 0.01f, PlayerPrefs.GetFloat("hairPosX"), 4);
        Assert.Equal(start.y + 0.01f, PlayerPrefs.GetFloat("hairPosY"), 4);
        Assert.Equal(start.x, manager.bodyParts[0].transform.position.x, 4);
    }

    [Fact]
    public void HandsWingsAndTailEachMoveTheirOwnPart()
    {
        // Tabs 6, 7, 11 and 12 map to handL, handR, wings and tail and to the body part slot with
        // the same number. Each key press moves only that part.
        Run("ActiveCurrentTab 6", "key D", "ActiveCurrentTab 7", "key A", "ActiveCurrentTab 11", "key W", "ActiveCurrentTab 12", "key S");

        var start = manager.character.transform.position;
        void Moved(int slot, string part, float x, float y)
        {
            Assert.Equal(start.x + x, manager.bodyParts[slot].transform.position.x, 4);
            Assert.Equal(start.y + y, manager.bodyParts[slot].transform.position.y, 4);
            Assert.Equal(start.x + x, PlayerPrefs.GetFloat(part + "PosX"), 4);
            Assert.Equal(start.y + y, PlayerPrefs.GetFloat(part + "PosY"), 4);
        }

        Moved(6, "handL", 0.01f, 0f);
        Moved(7, "handR", -0.01f, 0f);
        Moved(11, "wings", 0f, 0.01f);
        Moved(12, "tail", 0f, -0.01f);
    }

    [Fact]
    public void ShiftHeldRepeatsAndControlHeldMovesNothing()
    {
        // Three Shift+S commands end 0.04 below the character, more than the 0.03 that three
        // single steps would give. Control+D moves nothing.
        Run("key LeftShift S", "key LeftShift S", "key LeftShift S");
        Assert.Equal(manager.character.transform.position.y - 0.04f, manager.bodyParts[0].transform.position.y, 4);

        Run("key LeftControl D");
        Assert.Equal(manager.character.transform.position.x, manager.bodyParts[0].transform.position.x, 4);
    }

    [Fact]
    public void PressAtTheLimitNeitherMovesNorSaves()
    {
        // Local x 0.2 is the limit. Pressing D there leaves the part in place and writes no
        // hatPosX key, so the move is refused before anything is saved.
        manager.bodyParts[0].transform.localPosition = new Vector3(0.2f, 0f, 0f);

        Run("key D");

        Assert.Equal(0.2f, manager.bodyParts[0].transform.localPosition.x);
        Assert.False(PlayerPrefs.HasKey("hatPosX"));
    }

    [Fact]
    public void ResetPutsEveryPartOnTheCharacter()
    {
        // Parts on two different tabs are moved first, so the reset has to cover every part. It
        // also has to save the reset positions, not only move them.
        Run("key D", "ActiveCurrentTab 5", "key S", "ChangeBodyPartPosition reset");

        foreach (var part in manager.bodyParts)
        {
            Assert.Equal(manager.character.transform.position.x, part.transform.position.x, 4);
            Assert.Equal(manager.character.transform.position.y, part.transform.position.y, 4);
        }

        Assert.Equal(manager.character.transform.position.y, PlayerPrefs.GetFloat("bodyPosY"), 4);
        Assert.Equal(manager.character.transform.position.x, PlayerPrefs.GetFloat("handRPosX"), 4);
    }
}

public class LayerTests : SceneTest
{
    [Fact]
    public void TypedLayerSetsTheSortingOrderAndIsSaved()
    {
        Run("set wingsLayerInput 20");

        Assert.Equal(20, Renderer(11).sortingOrder);
        Assert.Equal(20, PlayerPrefs.GetInt("wingsLayer"));
    }

    [Fact]
    public void EmptyFieldChangesNothing()
    {
        // With an empty field the default order 12 stays and no key is written.
        manager.hatLayer.text = "";
        manager.ChangeLayerOrder("hat");

        Assert.Equal(12, Renderer(0).sortingOrder);
        Assert.False(PlayerPrefs.HasKey("hatLayer"));
    }

    [Fact]
    public void ResetWritesTheDefaults()
    {
        // ResetLayerOrder rewrites the defaults (hat 12, handR 14, legL 4) into the renderers, the
        // input texts and PlayerPrefs.
        Run("set hatLayer 30", "set handRLayerInput 31", "ResetLayerOrder");

        Assert.Equal(12, Renderer(0).sortingOrder);
        Assert.Equal(14, Renderer(7).sortingOrder);
        Assert.Equal("14", manager.handRLayerInput.text);
        Assert.Equal(12, PlayerPrefs.GetInt("hatLayer"));
        Assert.Equal(4, PlayerPrefs.GetInt("legLLayer"));
    }
}
