/*
 * Checks saving, listing, loading and deleting named characters. Each saved record is one
 * pipe-separated string: the name first, then sheet names and further values. The tests read
 * records through SavedRecords and check the save and overwrite panels the manager shows.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveTests : SceneTest
{
    [Fact]
    public void CtrlSOpensThePanelAndTheConfirmButtonSavesTheCharacter()
    {
        // Ctrl+S opens the save panel with the confirm button still hidden.
        Run("key LeftControl S");
        Assert.True(manager.saveCustomCharacterMainPanel.activeSelf);
        Assert.False(manager.confirmCustomCharacterSaveButton.activeSelf);

        // The typed name "Ana|na " is saved as "Anana", because a pipe would split the record's
        // fields. The record has 169 fields, and field 43 holds "12".
        Run("set customCharacterNameInputfield Ana|na ", "click confirmCustomCharacterSaveButton");

        var record = Assert.Single(SavedRecords()).Split('|');
        Assert.Equal(169, record.Length);
        Assert.Equal(new[] { "Anana", "hat0", "hair0" }, record.Take(3));
        Assert.Equal("12", record[43]);
        Assert.False(manager.saveCustomCharacterMainPanel.activeSelf);
        Assert.Equal("Anana", manager.extporCharacterNameInputfield.text);
    }

    [Fact]
    public void TakenNameSavesNothingUntilTheOverwriteIsConfirmed()
    {
        // The second save reuses the name Ana. It must open the overwrite panel and leave the
        // first record with hat0 in place.
        Run("ActiveCurrentTab 15", "set customCharacterNameInputfield Ana", "SaveCustomizedCharacter", "ChangeHat hat5", "SaveCustomizedCharacter");

        Assert.True(manager.overwriteConfirmationCustomCharacterPanel.activeSelf);
        Assert.Equal("hat0", Assert.Single(SavedRecords()).Split('|')[1]);

        // Closing the panels saves nothing. Only ConfirmOverwriteCustomCharacterSave replaces the
        // record, so there is still exactly one.
        Run("DisableOverwriteConfirmCustomCharacterSavePanel", "DisableConfirmCustomCharacterSavePanel");
        Assert.False(manager.overwriteConfirmationCustomCharacterPanel.activeSelf);

        Run("ConfirmOverwriteCustomCharacterSave");

        Assert.Equal("hat5", Assert.Single(SavedRecords()).Split('|')[1]);

        // Every new save under a taken name asks again.
        Run("ChangeHat hat6", "SaveCustomizedCharacter");

        Assert.True(manager.overwriteConfirmationCustomCharacterPanel.activeSelf);
        Assert.Equal("hat5", Assert.Single(SavedRecords()).Split('|')[1]);
    }
}

public class MyCharactersTests : SceneTest
{
    [Fact]
    public void TabListsTheSavedNamesInOrder()
    {
        // Names are saved in the order Bob, Ana, Cy but listed sorted. Cy is saved while tab 15 is
        // open, and the open list still picks it up.
        Run("set customCharacterNameInputfield Bob", "SaveCustomizedCharacter", "set customCharacterNameInputfield Ana",
            "SaveCustomizedCharacter", "ActiveCurrentTab 15", "set customCharacterNameInputfield Cy", "SaveCustomizedCharacter");

        Assert.Equal(new[] { "Ana", "Bob", "Cy" }, Children(manager.customizedCharacterButtonParent));
        Assert.Equal("Bob", manager.customizedCharacterButtonParent.transform.Find("Bob").GetComponentInChildren<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void LoadRestoresTheSavedCharacter()
    {
        Run("ChangeHat hat5", "ActiveCurrentTab 4", "frames 3", "pick 2", "key D", "set legLLayer 20",
            "set customCharacterNameInputfield Ana", "SaveCustomizedCharacter");
        var saved = manager.bodyParts[4].transform.position.x;
        // Every value stored in the record is changed first, so the load has to put back the
        // sheet, position, layer, input text and colour.
        Run("ChangeHat hat1", "pick 1", "key A", "key A", "set legLLayer 3", "ActiveCurrentTab 15");

        Run("click Ana");

        Assert.Equal("hat5", Sheet(0));
        Assert.Equal(saved, manager.bodyParts[4].transform.position.x, 4);
        Assert.Equal(20, Renderer(13).sortingOrder);
        Assert.Equal("20", manager.legLLayer.text);
        Assert.Equal("FF0000FF", Colour(4, "Color3_DD"));
        Assert.Equal("Ana", manager.extporCharacterNameInputfield.text);
    }

    [Fact]
    public void DeleteRemovesTheRecordAndItsButton()
    {
        Run("set customCharacterNameInputfield Ana", "SaveCustomizedCharacter", "set customCharacterNameInputfield Bob",
            "SaveCustomizedCharacter", "ActiveCurrentTab 15");

        // Two frames pass before the button list is read.
        Run("click Ana delete", "frames 2");

        Assert.Equal("Bob", Assert.Single(SavedRecords()).Split('|')[0]);
        Assert.Equal(new[] { "Bob" }, Children(manager.customizedCharacterButtonParent));
    }
}
