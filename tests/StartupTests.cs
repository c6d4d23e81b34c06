/*
 * A second Start must restore everything the first session saved, and a first Start with no
 * preferences must use the defaults. The first test changes one setting of each kind, reruns Start
 * on the same PlayerPrefs, and reads the restored state from the manager.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartupTests : SceneTest
{
    [Fact]
    public void SecondStartRestoresWhatTheFirstSaved()
    {
        Run("CameraZoom 2", "ChangeHat hat3", "ActiveCurrentTab 2", "frames 3", "pick 2", "key D", "set hatLayer 20",
            "changeRandomSettings onlyColors", "EnableOutline", "ChangeAnim 2", "ChangeBackground 2",
            "set customCharacterNameInputfield Ana", "SaveCustomizedCharacter", "ActiveCurrentTab 4");

        Start();

        Assert.Equal("hat3", Sheet(0));
        Assert.Equal("FF0000FF", Colour(2, "Color3_DD"));
        // The D nudge on tab 2 puts the eyes at character x + 0.01.
        Assert.Equal(manager.character.transform.position.x + 0.01f, manager.bodyParts[2].transform.position.x, 4);
        Assert.Equal(20, Renderer(0).sortingOrder);
        // Zoom level 2 comes back as size 1.
        Assert.Equal(1f, Camera.main.orthographicSize);
        Assert.True(manager.tabs[4].activeSelf);
        Assert.False(manager.canChangeRandomBodyPart);
        Assert.True(manager.outlineButton.isOn);
        Assert.Equal(2, manager.currentAnim);
        Assert.Equal("background2", manager.background.sprite.name);
        Assert.Single(manager.saveLoadCustomCharacter.characterPropertiesList);
    }

    [Fact]
    public void FirstStartUsesTheDefaults()
    {
        // Default sheets listed in body part slot order.
        Assert.Equal(new[] { "hat0", "hair0", "eyes1", "faceHair2", "head1", "body1", "weapon1", "shield1", "legR1", "boots0", "props2", "handL0", "handR2", "legL1" },
            System.Array.ConvertAll(manager.bodyParts, part => part.GetComponent<ReskinAnimation>().spriteSheetName));
        Assert.Equal(12, Renderer(0).sortingOrder);
        Assert.Equal("12", manager.hatLayer.text);
        Assert.Equal(1.3f, Camera.main.orthographicSize);
        Assert.True(manager.tabs[0].activeSelf);
        Assert.Equal("HORN", manager.bodyPartNameUI.text);
        // The destination warning shows Application.dataPath.
        Assert.Equal(Application.dataPath, manager.destinationPathWarningText.GetComponentInChildren<Text>().text);
        Assert.True(manager.canChangeRandomBodyPart && manager.canChangeRandomBodyPartColor);
        Assert.False(manager.outlineButton.isOn);
        Assert.Equal("background0", manager.background.sprite.name);
    }
}

public class SaveLoadCustomCharacterTests : SceneTest
{
    [Fact]
    public void SavedListComesBackAndAMissingFileLeavesTheList()
    {
        // Load on a file that does not exist leaves the list as it was. A Save then Load round
        // trip keeps the records in order and keeps the path.
        var path = System.IO.Path.Combine(root, "characters.txt");
        var missing = new SaveLoadCustomCharacter { path = path };
        missing.characterPropertiesList.Add("kept");
        missing.Load();
        Assert.Equal(new[] { "kept" }, missing.characterPropertiesList);

        var saved = new SaveLoadCustomCharacter { path = path };
        saved.characterPropertiesList.AddRange(new[] { "Ana|hat1", "Bob|hat2" });
        saved.Save();
        var loaded = new SaveLoadCustomCharacter { path = path };
        loaded.Load();

        Assert.Equal(new[] { "Ana|hat1", "Bob|hat2" }, loaded.characterPropertiesList);
        Assert.Equal(path, loaded.path);
    }
}
