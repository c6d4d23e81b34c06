/*
 * Drives the character editor's tab, preview and color-entry controls, all of them reading and
 * writing shared Manager state. Selecting a tab hides every tab and color panel, shows the chosen
 * one, briefly flashes that part white, and records which part and shader color slot later color
 * input will target. Color input can come from a hex field, per-channel text fields or sliders;
 * each keeps the other two in step and then calls ApplyCurrentColorOnBodyPart. Frame export and
 * EnableAllAnimators work as a pair: the first freezes animators, forces zoom 4 and sets fixed
 * sprites, and the second restores animation, background and the saved zoom. Most settings are
 * saved to PlayerPrefs as they change.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Manager : MonoBehaviour
{
    public void ChangeAnim(int animIndex)
    {
        // currentAnimHolder keeps the chosen animation so EnableAllAnimators can restore it after
        // a frame export sets currentAnim to 0.
        currentAnim = animIndex;
        currentAnimHolder = currentAnim;
        PlayerPrefs.SetInt("currentAnim", animIndex);
    }

    /// <summary>
    /// Flashes a part white for 0.1 seconds by saving all eight color properties of its material,
    /// setting each to white and then writing the saved values back. The tab index is used directly
    /// as an index into bodyParts, so tab order and part order must match.
    /// </summary>
    private System.Collections.IEnumerator FlashColorEffect(int tabIndex)
    {
        Color currentColor1 = bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.GetColor(mainColor1_DD);
        Color currentColor2 = bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.GetColor(mainColor2_CC);
        Color currentColor3 = bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.GetColor(secondColor3_BB);
        Color currentColor4 = bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.GetColor(secondColor4_AA);
        Color currentColor5 = bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.GetColor(lighterColor5_FF);
        Color currentColor6 = bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.GetColor(lighterColor6_EE);
        Color currentColor7 = bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.GetColor(darkerColor7_99);
        Color currentColor8 = bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.GetColor(darkerColor8_88);

        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(mainColor1_DD, Color.white);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(mainColor2_CC, Color.white);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(secondColor3_BB, Color.white);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(secondColor4_AA, Color.white);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(lighterColor5_FF, Color.white);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(lighterColor6_EE, Color.white);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(darkerColor7_99, Color.white);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(darkerColor8_88, Color.white);

        // Any change made to these eight properties during this wait is replaced by the restore
        // below.
        yield return new WaitForSeconds(.1f);

        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(mainColor1_DD, currentColor1);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(mainColor2_CC, currentColor2);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(secondColor3_BB, currentColor3);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(secondColor4_AA, currentColor4);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(lighterColor5_FF, currentColor5);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(lighterColor6_EE, currentColor6);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(darkerColor7_99, currentColor7);
        bodyParts[tabIndex].GetComponent<SpriteRenderer>().material.SetColor(darkerColor8_88, currentColor8);
    }

    /// <summary>
    /// Hides every tab and color panel, then shows only the chosen one and makes it the current
    /// edit target. Each branch compares against a slot constant, so two of these must not hold
    /// the same value or both branches run and the later one wins.
    /// </summary>
    public void ActiveCurrentTab(int tabIndex)
    {
        // Every tab and panel is hidden first, so only the branch below that matches decides what
        // is visible.
        foreach (GameObject tab in tabs)
        {
            tab.SetActive(false);
        }

        foreach (GameObject panel in colorIconPanels)
        {
            panel.SetActive(false);
        }

        // An index outside the tabs list throws here, before any state changes except the hiding
        // above.
        tabs[tabIndex].SetActive(true);

        //The preset characters tab (15) and the background tab (14) don't use the flash color effect.
        if (tabIndex != presetCharacterIndex && tabIndex != backgroundIndex)
        {
            StartCoroutine(FlashColorEffect(tabIndex));
        }

        if (tabIndex == hatIndex)
        {
            // Each part branch follows the same order: it sets the current tab and part label,
            // points every palette at the part's picker key, shows the part's color panel with its
            // first toggle on, and then selects the part's first shader color slot.
            currentTab = tabIndex;
            currentBodyPartSelected = HORN_NAME;
            EnableColorPicker("hat");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[hatIndex].SetActive(true);
            // The first child of each color panel must carry a Toggle, otherwise GetComponent
            // returns null and this line throws.
            colorIconPanels[hatIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("hatColor1");
        }
        if (tabIndex == hairIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = HAIR_NAME;
            EnableColorPicker("hair");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[hairIndex].SetActive(true);
            colorIconPanels[hairIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("hairColor1");
        }
        if (tabIndex == eyesIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = EYES_NAME;
            EnableColorPicker("eyes");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[eyesIndex].SetActive(true);
            colorIconPanels[eyesIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("eyesColor1");
        }
        if (tabIndex == mouthIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = MOUTH_NAME;
            EnableColorPicker("faceHair");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[mouthIndex].SetActive(true);
            colorIconPanels[mouthIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("mouthColor1");
        }
        if (tabIndex == headIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = HEAD_NAME;
            EnableColorPicker("head");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[headIndex].SetActive(true);
            colorIconPanels[headIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("headColor1");
        }
        if (tabIndex == bodyIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = BODY_NAME;
            EnableColorPicker("body");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[bodyIndex].SetActive(true);
            colorIconPanels[bodyIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("bodyColor1");
        }
        if (tabIndex == wingsIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = WINGS_NAME;
            // The picker keys passed here don't always match the slot names, for example "weapon"
            // for the wings slot, and are used exactly as they stand.
            EnableColorPicker("weapon");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[wingsIndex].SetActive(true);
            colorIconPanels[wingsIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("wingsColor1");
        }
        if (tabIndex == tailIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = TAIL_NAME;
            EnableColorPicker("shield");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[tailIndex].SetActive(true);
            colorIconPanels[tailIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("tailColor1");
        }
        if (tabIndex == legRIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = LEGR_NAME;
            EnableColorPicker("legs");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[legRIndex].SetActive(true);
            colorIconPanels[legRIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("legRColor1");
        }
        if (tabIndex == legLIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = LEGL_NAME;
            EnableColorPicker("legL");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[legLIndex].SetActive(true);
            colorIconPanels[legLIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("legLColor1");
        }
        if (tabIndex == earsIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = EARS_NAME;
            EnableColorPicker("boots");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[earsIndex].SetActive(true);
            colorIconPanels[earsIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("earsColor1");
        }
        if (tabIndex == noseIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = NOSE_NAME;
            EnableColorPicker("props");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[noseIndex].SetActive(true);
            colorIconPanels[noseIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("noseColor1");
        }
        if (tabIndex == handLIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = HANDL_NAME;
            EnableColorPicker("leftHand");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[handLIndex].SetActive(true);
            colorIconPanels[handLIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("handLColor1");
        }
        if (tabIndex == handRIndex)
        {
            currentTab = tabIndex;
            currentBodyPartSelected = HANDR_NAME;
            EnableColorPicker("rightHand");
            bodyPartNameUI.text = currentBodyPartSelected;

            colorIconPanels[handRIndex].SetActive(true);
            colorIconPanels[handRIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("handRColor1");
        }
        if (tabIndex == presetCharacterIndex)
        {
            currentTab = tabIndex;
            // This branch shows no color panel and updates no body part label; it only turns on
            // button click handling and reuses the right-hand color slot name.
            EnableButtonClickEvent();
            bodyPartNameUI.text = "MY CHARACTERS";
            SetMaterialShaderColor("handRColor1");
        }
        if (tabIndex == backgroundIndex)
        {
            currentTab = tabIndex;
            EnableColorPicker("background");
            bodyPartNameUI.text = "BACKGROUND";

            // The background color panel only appears once a background has been saved, but its
            // first toggle is still switched on even while the panel is hidden.
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_BACKGROUND))
            {
                colorIconPanels[backgroundIndex].SetActive(true);
            }
            else
            {
                colorIconPanels[backgroundIndex].SetActive(false);
            }

            colorIconPanels[backgroundIndex].transform.GetChild(0).GetComponent<Toggle>().isOn = true;

            SetMaterialShaderColor("backgroundColor1");
        }
        
        // The saved index is saved even when no branch matched, and EnableOutline reads it back to
        // return to the last tab.
        PlayerPrefs.SetInt("tabIndex", tabIndex);
    }

    public void ChangeColorPalette()
    {
        // Only one palette is visible at a time, chosen by the dropdown position, so the
        // dropdown's options must line up with the palettes list.
        foreach (GameObject menu in palettes)
        {
            menu.SetActive(false);
        }

        currentColorPalette = PalettesMenuDropdown.value;
        palettes[currentColorPalette].SetActive(true);

        PlayerPrefs.SetInt("PalettesMenuDropdown", PalettesMenuDropdown.value);
    }

    /// <summary>
    /// Prepares one frame for capture: it hides the background, zooms to level 4, freezes every
    /// animator and assigns sprite number frame from each sprite array to a part and to its
    /// outline. Each sprite array must hold at least frame + 1 entries. EnableAllAnimators undoes
    /// these changes.
    /// </summary>
    public void ExportAllFramesAsPNG(int frame)
    {
        PlayerPrefs.SetString("destinationFolderPath", destinationFolderPath);
        StartCoroutine(EnableSuccessExportWarning());
        background.enabled = false;

        // Zoom 4 is never written to PlayerPrefs, so the user's saved zoom survives the export and
        // EnableAllAnimators can restore it.
        CameraZoom(4);
        currentAnim = 0;
        // Animators are disabled before the sprites are set, so they don't replace the frame
        // sprites with animated ones.
        foreach (GameObject part in bodyParts)
        {
            part.GetComponent<Animator>().enabled = false;
        }

        foreach (GameObject part in outlineColorBodyParts)
        {
            part.GetComponent<Animator>().enabled = false;
        }

        //Setting up body parts sprites.
        bodyParts[hatIndex].GetComponent<SpriteRenderer>().sprite = allHatsSprites[frame];
        bodyParts[hairIndex].GetComponent<SpriteRenderer>().sprite = allHairsSprites[frame];
        bodyParts[eyesIndex].GetComponent<SpriteRenderer>().sprite = allEyesSprites[frame];
        bodyParts[mouthIndex].GetComponent<SpriteRenderer>().sprite = allFaceHairsSprites[frame];
        bodyParts[headIndex].GetComponent<SpriteRenderer>().sprite = allHeadSprites[frame];
        bodyParts[bodyIndex].GetComponent<SpriteRenderer>().sprite = allBodySprites[frame];
        // The pairing of slot and sprite array is kept as it stands, for example the wings slot
        // uses allLeftHandSprites; the outline block below must use the same pairing so outlines
        // match.
        bodyParts[wingsIndex].GetComponent<SpriteRenderer>().sprite = allLeftHandSprites[frame];
        bodyParts[tailIndex].GetComponent<SpriteRenderer>().sprite = allRightHandSprites[frame];
        bodyParts[legRIndex].GetComponent<SpriteRenderer>().sprite = allLegsSprites[frame];
        bodyParts[legLIndex].GetComponent<SpriteRenderer>().sprite = allLegsLeftSprites[frame];
        bodyParts[earsIndex].GetComponent<SpriteRenderer>().sprite = allBootsSprites[frame];
        bodyParts[noseIndex].GetComponent<SpriteRenderer>().sprite = allPropsSprites[frame];
        bodyParts[handLIndex].GetComponent<SpriteRenderer>().sprite = allWeaponSprites[frame];
        bodyParts[handRIndex].GetComponent<SpriteRenderer>().sprite = allShieldsSprites[frame];

        //Setting up body outline colors parts sprites.
        outlineColorBodyParts[hatIndex].GetComponent<SpriteRenderer>().sprite = allHatsSprites[frame];
        outlineColorBodyParts[hairIndex].GetComponent<SpriteRenderer>().sprite = allHairsSprites[frame];
        outlineColorBodyParts[eyesIndex].GetComponent<SpriteRenderer>().sprite = allEyesSprites[frame];
        outlineColorBodyParts[mouthIndex].GetComponent<SpriteRenderer>().sprite = allFaceHairsSprites[frame];
        outlineColorBodyParts[headIndex].GetComponent<SpriteRenderer>().sprite = allHeadSprites[frame];
        outlineColorBodyParts[bodyIndex].GetComponent<SpriteRenderer>().sprite = allBodySprites[frame];
        outlineColorBodyParts[wingsIndex].GetComponent<SpriteRenderer>().sprite = allLeftHandSprites[frame];
        outlineColorBodyParts[tailIndex].GetComponent<SpriteRenderer>().sprite = allRightHandSprites[frame];
        outlineColorBodyParts[legRIndex].GetComponent<SpriteRenderer>().sprite = allLegsSprites[frame];
        outlineColorBodyParts[legLIndex].GetComponent<SpriteRenderer>().sprite = allLegsLeftSprites[frame];
        outlineColorBodyParts[earsIndex].GetComponent<SpriteRenderer>().sprite = allBootsSprites[frame];
        outlineColorBodyParts[noseIndex].GetComponent<SpriteRenderer>().sprite = allPropsSprites[frame];
        outlineColorBodyParts[handLIndex].GetComponent<SpriteRenderer>().sprite = allWeaponSprites[frame];
        outlineColorBodyParts[handRIndex].GetComponent<SpriteRenderer>().sprite = allShieldsSprites[frame];
    }

    public void EnableAllAnimators()
    {
        // Restores the animation that ChangeAnim recorded before the export cleared it.
        currentAnim = currentAnimHolder;
        background.enabled = true;
        // Size 1 is set first so the view stays usable when the saved zoom matches no level: with
        // no saved key GetInt returns 0, CameraZoom(0) changes nothing visible and saves 0.
        Camera.main.orthographicSize = 1;
        CameraZoom(PlayerPrefs.GetInt("CameraZoom"));
        foreach (GameObject part in bodyParts)
        {
            part.GetComponent<Animator>().enabled = true;
        }

        foreach (GameObject part in outlineColorBodyParts)
        {
            part.GetComponent<Animator>().enabled = true;
        }
    }

    public void FlipCharacter()
    {
        foreach (GameObject part in bodyParts)
        {
            // Each renderer's flag is inverted on its own, so parts stay in step only while all of
            // them start with the same flip state.
            part.GetComponent<SpriteRenderer>().flipX = !part.GetComponent<SpriteRenderer>().flipX;
        }
        foreach (GameObject part in outlineColorBodyParts)
        {
            part.GetComponent<SpriteRenderer>().flipX = !part.GetComponent<SpriteRenderer>().flipX;
        }

        // The head renderer's flag is stored as the flip state for the whole character, as the
        // strings "true" or "false".
        if (bodyParts[headIndex].GetComponent<SpriteRenderer>().flipX.Equals(false))
        {
            PlayerPrefs.SetString("flipX", "false");
        }
        else
        {
            PlayerPrefs.SetString("flipX", "true");
        }
    }

    public void CameraZoom(int zoom)
    {
        // A higher level zooms in closer: size 1.3 at level 1 down to 0.6 at level 4, and each
        // level moves the character to its own position.
        if (zoom == 1)
        {
            Camera.main.orthographicSize = 1.3f;
            character.transform.position = new Vector2(-0.750f, -0.010f);
        }

        if (zoom == 2)
        {
            Camera.main.orthographicSize = 1f;
            character.transform.position = new Vector2(-0.474f, 0.028f);
        }

        if (zoom == 3)
        {
            Camera.main.orthographicSize = 0.8f;
            character.transform.position = new Vector2(-0.273f, 0.055f);
        }

        if (zoom == 4)
        {
            Camera.main.orthographicSize = 0.6f;
            character.transform.position = new Vector2(-0.075f, 0.081f);
        }

        // Level 4 is skipped because only export uses it; any other value, including one with no
        // matching level, is saved.
        if (zoom != 4)
        {
            PlayerPrefs.SetInt("CameraZoom", zoom);
        }
    }

    public void EnableOutline()
    {
        // Hides all tabs and color panels like ActiveCurrentTab, then toggles the outline between
        // visible and transparent.
        foreach (GameObject tab in tabs)
        {
            tab.SetActive(false);
        }

        foreach (GameObject panel in colorIconPanels)
        {
            panel.SetActive(false);
        }

        SetMaterialShaderColor("outline");
        // The flag is flipped before it is tested, so each call switches to the opposite outline
        // state.
        transparentOutline = !transparentOutline;

        EnableColorPicker("outline");
        bodyPartNameUI.text = "OUTLINE";

        if (transparentOutline == true)
        {
            selectedOutlineColor.a = 0;

            // Going transparent reopens the last saved tab, which overwrites the picker target,
            // the label and the shader color slot set just above.
            ActiveCurrentTab(PlayerPrefs.GetInt("tabIndex"));
            // "CharacterOutline" holds whether the outline is visible, so it is "false" while
            // transparent.
            PlayerPrefs.SetString("CharacterOutline", "false");
        }
        else
        {
            selectedOutlineColor.a = 1f;

            PlayerPrefs.SetString("CharacterOutline", "true");
        }

        // Runs in both cases so the new alpha reaches the outline materials.
        SetOutlineColor();
    }

    public void SetOutlineColor()
    {
        foreach (GameObject part in outlineColorBodyParts)
        {
            // Only the "_Color" property of each outline material changes, taking the whole
            // selected outline color including its alpha.
            part.GetComponent<SpriteRenderer>().material.SetColor("_Color", selectedOutlineColor);
        }
    }

    public void SetMaterialShaderColor(string bodyPartName)
    {
        // Records which shader color slot later color input targets and clears canChangeColor; no
        // color is written here.
        bodyPartNameToChangeMaterialColor = bodyPartName;
        canChangeColor = false;
    }

    private System.Collections.IEnumerator EnableSuccessExportWarning()
    {
        // The export panel shows the destination path for three seconds and then hides itself.
        successffulyExportedPanel.SetActive(true);
        successffulyExportedText.text = destinationFolderPath;
        yield return new WaitForSeconds(3f);
        successffulyExportedPanel.SetActive(false);
    }

    public void EnableColorPicker(string bodyPartName)
    {
        // Every palette gets the same key, so whichever palette the dropdown shows next already
        // targets the current part.
        foreach (GameObject palette in palettes)
        {
            palette.GetComponent<ColorPicker>().currentBodyPartSelected = bodyPartName;
        }
    }

    public void ConvertHexToColorAndApply()
    {
        Color colorFromHex;

        // A "#" is put in front because the field holds digits only. Text that fails to parse
        // leaves the fields, sliders and part unchanged. For example "FF0000" gives r 1, g 0, b 0
        // and a 1.
        if (ColorUtility.TryParseHtmlString("#" + hexColorCode.text, out colorFromHex))
        {
            // Channels are shown as floats from 0 to 1, not 0 to 255. selectedColor is not
            // assigned here; the parsed color is passed on directly.
            redColorInputField.text = colorFromHex.r.ToString();
            greenColorInputField.text = colorFromHex.g.ToString();
            blueColorInputField.text = colorFromHex.b.ToString();
            alphaColorInputField.text = colorFromHex.a.ToString();

            redColorSlider.value = colorFromHex.r;
            greenColorSlider.value = colorFromHex.g;
            blueColorSlider.value = colorFromHex.b;
            alphaColorSlider.value = colorFromHex.a;

            ApplyCurrentColorOnBodyPart(colorFromHex);
        }
    }

    public void SetSliderInputFieldColorRed()
    {
        // float.Parse throws on text that isn't a number, and it reads the decimal separator from
        // the current culture, so the field's text must match that format.
        selectedColor.r = float.Parse(redColorInputField.text);
        redColorSlider.value = selectedColor.r;

        // The hex field is rebuilt from all four channels, for example (1, 0, 0, 1) becomes
        // "FF0000FF", which ConvertHexToColorAndApply can read back.
        hexColorCode.text = ColorUtility.ToHtmlStringRGBA(selectedColor);
        ApplyCurrentColorOnBodyPart(selectedColor);
    }

    public void SetSliderInputFieldColorGreen()
    {
        selectedColor.g = float.Parse(greenColorInputField.text);
        greenColorSlider.value = selectedColor.g;

        hexColorCode.text = ColorUtility.ToHtmlStringRGBA(selectedColor);
        ApplyCurrentColorOnBodyPart(selectedColor);
    }

    public void SetSliderInputFieldColorBlue()
    {
        selectedColor.b = float.Parse(blueColorInputField.text);
        blueColorSlider.value = selectedColor.b;

        hexColorCode.text = ColorUtility.ToHtmlStringRGBA(selectedColor);
        ApplyCurrentColorOnBodyPart(selectedColor);
    }

    public void SetSliderInputFieldColorAlpha()
    {
        // Alpha follows the same path as the other channels and is applied to the part as well.
        selectedColor.a = float.Parse(alphaColorInputField.text);
        alphaColorSlider.value = selectedColor.a;

        hexColorCode.text = ColorUtility.ToHtmlStringRGBA(selectedColor);
        ApplyCurrentColorOnBodyPart(selectedColor);
    }

    public void SetColorSlider(string color)
    {
        // The argument must be exactly "red", "green", "blue" or "alpha"; any other value changes
        // no channel but still rewrites the hex field and applies the current color again.
        if (color == "red")
        {
            selectedColor.r = redColorSlider.value;
            redColorInputField.text = redColorSlider.value.ToString();
        }

        if (color == "green")
        {
            selectedColor.g = greenColorSlider.value;
            greenColorInputField.text = greenColorSlider.value.ToString();
        }

        if (color == "blue")
        {
            selectedColor.b = blueColorSlider.value;
            blueColorInputField.text = blueColorSlider.value.ToString();
        }

        if (color == "alpha")
        {
            selectedColor.a = alphaColorSlider.value;
            alphaColorInputField.text = alphaColorSlider.value.ToString();
        }

        // This runs after whichever channel changed, so the hex field and the part always show the
        // full selected color.
        hexColorCode.text = ColorUtility.ToHtmlStringRGBA(selectedColor);
        ApplyCurrentColorOnBodyPart(selectedColor);
    }
}
