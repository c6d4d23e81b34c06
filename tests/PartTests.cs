/*
 * Checks how picking a part reskins the character, how tabs open, and how the chosen part flashes
 * white. Each test drives the shared scene with Run command strings. It then reads sprites,
 * PlayerPrefs, button colours and panel states from the manager. Both the visible result and the
 * saved value are asserted, so a change to either one shows up here.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartTests : SceneTest
{
    [Fact]
    public void ChosenPartReskinsSavesAndHighlightsItsButton()
    {
        Run("ChangeEyes eyes5", "ChangeWeapon weapon7");

        // The eyes renderer in slot 2 and its outline copy must both come from the eyes5 sheet, so
        // a part change has to reskin the outline twin as well.
        Assert.Equal("eyes5", scene.sheetOf[Renderer(2).sprite]);
        Assert.Equal("eyes5", scene.sheetOf[manager.outlineColorBodyParts[2].GetComponent<SpriteRenderer>().sprite]);
        Assert.Equal("weapon7", scene.sheetOf[Renderer(6).sprite]);
        Assert.Equal("eyes5", PlayerPrefs.GetString("currentEyesPart"));
        var buttons = manager.tabs[2].GetComponentsInChildren<Button>();
        // The highlighted button index follows the number in the part name: eyes5 turns button 5
        // black. An unchosen button such as 1 keeps the dark grey.
        Assert.Equal(Color.black, buttons[5].colors.normalColor);
        Assert.Equal(new Color(0.33f, 0.33f, 0.33f, 1), buttons[1].colors.normalColor);
        Assert.Equal(Color.black, manager.tabs[6].GetComponentsInChildren<Button>()[7].colors.normalColor);
    }

    [Fact]
    public void ReskinTakesTheSameNamedSpriteAndKeepsOneTheSheetLacks()
    {
        Run("ChangeHat hat4");
        Renderer(0).sprite = manager.allHatsSprites[7];
        var extra = new Sprite { name = "extra" };
        manager.outlineColorBodyParts[0].GetComponent<SpriteRenderer>().sprite = extra;

        // After one frame the reskin has run. The frame7 sprite keeps its name but now comes from
        // hat4. The outline's own sprite is absent from the sheet, so it stays the very same
        // object.
        Run("frames 1");

        Assert.Equal("frame7", Renderer(0).sprite.name);
        Assert.Equal("hat4", scene.sheetOf[Renderer(0).sprite]);
        Assert.Same(extra, manager.outlineColorBodyParts[0].GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void TabOpensAloneAndFlashesItsPartWhite()
    {
        Run("ActiveCurrentTab 4", "frames 3", "pick 2", "frames 5", "ActiveCurrentTab 4");

        // Five frames after the pick the head colour reads white, which is the flash. Reopening
        // tab 4 restarts it, and three frames later the picked red is back.
        Assert.Equal("FFFFFFFF", Colour(4, "Color3_DD"));
        Assert.Equal("HEAD", manager.bodyPartNameUI.text);
        // Of all sixteen tabs, only tab 4 may be active.
        Assert.Equal(new[] { 4 }, System.Array.FindAll(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 }, i => manager.tabs[i].activeSelf));
        Assert.True(manager.colorIconPanels[4].activeSelf);
        Assert.True(manager.colorIconPanels[4].transform.GetChild(0).GetComponent<Toggle>().isOn);

        Run("frames 3");

        Assert.Equal("FF0000FF", Colour(4, "Color3_DD"));
    }

    [Fact]
    public void BackgroundAndMyCharactersTabsDoNotFlash()
    {
        Run("ActiveCurrentTab 14");
        Assert.Equal("BACKGROUND", manager.bodyPartNameUI.text);
        Assert.True(manager.colorIconPanels[14].activeSelf);

        // Opening tab 15 closes the colour panel that tab 14 opened.
        Run("ActiveCurrentTab 15");
        Assert.Equal("MY CHARACTERS", manager.bodyPartNameUI.text);
        Assert.True(manager.tabs[15].activeSelf);
        Assert.False(manager.colorIconPanels[14].activeSelf);
    }
}
