/*
 * These tests exercise the colour editor through SceneTest.Run commands: choosing a tab and slot,
 * picking swatches, typing a hex code, moving sliders and typing channels. Each test then checks
 * that the shader colour on the chosen part, the saved PlayerPrefs entries and the linked controls
 * agree. Colours are compared as eight-digit RGBA hex strings.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ColourTests : SceneTest
{
    [Fact]
    public void PickedSwatchColoursTheSelectedSlotAndIsSaved()
    {
        Run("ActiveCurrentTab 1", "frames 3", "pick 2");

        // Picking swatch 2 on tab 1 must give opaque red in slot Color3_DD. The same hex must also
        // be saved under hairColor1Color, with the slot name saved under
        // hairColor1shaderColorCode.
        Assert.Equal("FF0000FF", Colour(1, "Color3_DD"));
        Assert.Equal("FF0000FF", PlayerPrefs.GetString("hairColor1Color"));
        Assert.Equal("Color3_DD", PlayerPrefs.GetString("hairColor1shaderColorCode"));
        Assert.Equal(new Color(1f, 0f, 0f), manager.colorIconPanels[1].transform.GetChild(0).GetComponent<Toggle>().colors.normalColor);
        Assert.Equal("FF0000FF", manager.hexColorCode.text);
        Assert.Equal(1f, manager.redColorSlider.value);
    }

    [Fact]
    public void ColourGoesToTheSelectedSlotOnly()
    {
        Run("ActiveCurrentTab 1", "frames 3", "SetMaterialShaderColor hairColor3", "pick 4");

        Assert.Equal("0000FFFF", Colour(1, "Color5_BB"));
        // An untouched slot reads as 00000000 because the stub Material returns a default Color,
        // with every channel zero, for a property never set.
        Assert.Equal("00000000", Colour(1, "Color3_DD"));
        Assert.Equal(2, PlayerPrefs.GetInt("hairColor3Button"));
        Assert.False(PlayerPrefs.HasKey("hairColor1Color"));
    }

    [Fact]
    public void HexSlidersAndTypedChannelsEditTheColour()
    {
        Run("ActiveCurrentTab 2", "frames 3", "set hexColorCode 00FF00FF");
        Assert.Equal("00FF00FF", Colour(2, "Color3_DD"));
        // Channel fields show the value in the 0..1 range, so FF shows as "1".
        Assert.Equal("1", manager.greenColorInputField.text);

        Run("set redColorSlider 0.5");
        // A slider value of 0.5 gives 0.5 × 255 = 127.5. Math.Round takes that to the even 128,
        // which is hex 80.
        Assert.Equal("80FF00FF", Colour(2, "Color3_DD"));

        Run("set blueColorInputField 1", "set alphaColorInputField 0");
        // Typed channels are also 0..1 values. Blue 1 gives FF and alpha 0 gives 00, while red and
        // green keep 80 and FF.
        Assert.Equal("80FFFF00", Colour(2, "Color3_DD"));
        Assert.Equal("80FFFF00", manager.hexColorCode.text);
    }

    [Fact]
    public void UnparsableHexCodeChangesNothing()
    {
        Run("ActiveCurrentTab 2", "frames 3", "pick 2", "set hexColorCode nothex");

        // The red picked before the bad code must survive, and the sliders must still show red 1
        // and green 0.
        Assert.Equal("FF0000FF", Colour(2, "Color3_DD"));
        Assert.Equal(1f, manager.redColorSlider.value);
        Assert.Equal(0f, manager.greenColorSlider.value);
    }

    [Fact]
    public void PaletteChoiceOpensThatPaletteAndPicksFromIt()
    {
        Run("set PalettesMenuDropdown 1", "ActiveCurrentTab 3", "frames 3", "pick 0");

        Assert.False(manager.palettes[0].activeSelf);
        Assert.True(manager.palettes[1].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("PalettesMenuDropdown"));
        // Palette 1 is expected to give yellow for swatch 0, which shows that the picker reads the
        // palette chosen in the dropdown.
        Assert.Equal("FFFF00FF", Colour(3, "Color3_DD"));
    }

    [Fact]
    public void OutlinePickerKeyColoursTheOutlineAndSavesIt()
    {
        Run("EnableOutline", "pick 2");

        var outline = manager.outlineColorBodyParts[5].GetComponent<SpriteRenderer>().material.GetColor("_Color");
        Assert.Equal(new Color(1f, 0f, 0f), outline);
        Assert.Equal("FF0000FF", PlayerPrefs.GetString("OutlineColor"));
    }

    [Fact]
    public void BackgroundTakesAColourOnBackgroundsZeroAndOneOnly()
    {
        Run("ActiveCurrentTab 14", "ChangeBackground 1", "set hexColorCode 80400000");

        Assert.Equal("80400000", ColorUtility.ToHtmlStringRGBA(manager.background.material.GetColor("Color3_DD")));
        var lighter = manager.background.material.GetColor("Color4_CC");
        // Green 40 is 64/255 ≈ 0.251, and the lighter slot adds 0.1 to reach about 0.35, compared
        // to two decimal places. Its alpha stays 1 even though the typed alpha is 0.
        Assert.Equal(0.25f + 0.1f, lighter.g, 2);
        Assert.Equal(1f, lighter.a);
        Assert.Equal("80400000", PlayerPrefs.GetString("backgroundColor1Color"));

        Run("ChangeBackground 2", "pick 2");

        Assert.False(manager.colorIconPanels[14].activeSelf);
        // Background 2 takes no colour: the panel hides, and Color3_DD keeps the all-zero default.
        Assert.Equal("00000000", ColorUtility.ToHtmlStringRGBA(manager.background.material.GetColor("Color3_DD")));
    }
}
