/*
 * Lets the player customise a layered character: each body part and the background keep a colour
 * and a chosen sprite sheet, and both are saved to PlayerPrefs. A part's colour is stored under
 * four keys built from one base name, and GetSavedColorsOfBodypartsOnStart reads those keys back
 * to recolour materials and palette buttons. ChangeColor takes a colour from the active
 * ColorPicker, mirrors it into the hex field, sliders and input fields, and applies it straight
 * away only to the outline. The Change* methods swap one part's sprite sheet and record which
 * numbered option was chosen. bodyParts and colorIconPanels are indexed by the same part indices,
 * and canChangeColor is set true by ApplyCurrentColorOnBodyPart and reset to false whenever
 * setColorOnChildButton repaints a button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;




public partial class Manager : MonoBehaviour
{
   

    /// <summary>
    /// Recolours one body part and its palette button, then saves the choice so
    /// GetSavedColorsOfBodypartsOnStart can restore it. The part's renderer material gets
    /// selectedColor on the shader property named by shaderColorCode, and the child button at
    /// buttonIndex in that part's panel is painted the same colour.
    /// </summary>
    private void applyColorToMaterialAndButton(string bodyPartName, string shaderColorCode, Color selectedColor, int bodyPartIndex, int buttonIndex)
    {
        bodyParts[bodyPartIndex].GetComponent<SpriteRenderer>().material.SetColor(shaderColorCode, selectedColor);
        setColorOnChildButton(bodyPartIndex, buttonIndex, selectedColor);

        // Marker key whose value is the name itself. The loader only needs it to be non-empty to
        // know that a colour was saved under this base name.
        PlayerPrefs.SetString(bodyPartName, bodyPartName);
        PlayerPrefs.SetString(bodyPartName + "shaderColorCode", shaderColorCode);
        // Saved as RGBA hex with no leading '#', e.g. opaque red is "FF0000FF". The loader adds
        // the '#' back before parsing.
        PlayerPrefs.SetString(bodyPartName + "Color", ColorUtility.ToHtmlStringRGBA(selectedColor));
        PlayerPrefs.SetInt(bodyPartName + "Button", buttonIndex);
    }



    /// <summary>
    /// Restores every saved part colour and the background colour from PlayerPrefs. For each slot
    /// suffix and each part, the base key is the part's colour name plus the suffix, and its four
    /// companion keys feed applyColorToMaterialAndButton. Lower suffixes are applied first, so if
    /// two slots of one part use the same shader property, the higher suffix's colour stays on the
    /// material.
    /// </summary>
    private void GetSavedColorsOfBodypartsOnStart()
    {
        // Shared out-variable reused by every TryParseHtmlString call below. It is only read after
        // a successful parse.
        Color selectedColor;

        
        // Slot suffixes run from 1 to 8 inclusive. A colour saved under a suffix outside 1..8 is
        // never restored.
        for (int i = 1; i <= 8; i++)
        {

            // PlayerPrefs.GetString returns an empty string for a missing key, so this skips slots
            // that were never saved.
            if (PlayerPrefs.GetString(hatColor + i.ToString()) != "")
            {
                // A value that fails to parse is skipped silently and leaves the material and
                // button unchanged.
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(hatColor + i.ToString() + "Color"), out selectedColor))
                {
                    // Restoring goes through the same method that saves, so it rewrites the same
                    // four keys with the values just read. The stored data does not change.
                    applyColorToMaterialAndButton(
                        hatColor + i.ToString(), 
                        PlayerPrefs.GetString(hatColor + i.ToString() + "shaderColorCode"), 
                        selectedColor,                   
                        hatIndex,                                
                        PlayerPrefs.GetInt(hatColor + i.ToString() + "Button")
                        );

                }

            }

            
            // Each of the remaining parts repeats the same check, parse and apply steps. Only the
            // colour-name base and the index into bodyParts and colorIconPanels differ.
            if (PlayerPrefs.GetString(hairColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(hairColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        hairColor + i.ToString(),
                        PlayerPrefs.GetString(hairColor + i.ToString() + "shaderColorCode"),
                        selectedColor,                   
                        hairIndex,                                
                        PlayerPrefs.GetInt(hairColor + i.ToString() + "Button")
                        );

                }

            }


            if (PlayerPrefs.GetString(eyesColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(eyesColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        eyesColor + i.ToString(),
                        PlayerPrefs.GetString(eyesColor + i.ToString() + "shaderColorCode"),
                        selectedColor,                   
                        eyesIndex,                                
                        PlayerPrefs.GetInt(eyesColor + i.ToString() + "Button")
                        );

                }

            }



            if (PlayerPrefs.GetString(mouthColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(mouthColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        mouthColor + i.ToString(),
                        PlayerPrefs.GetString(mouthColor + i.ToString() + "shaderColorCode"),
                        selectedColor,                          
                        mouthIndex,                                      
                        PlayerPrefs.GetInt(mouthColor + i.ToString() + "Button")
                        );

                }

            }



            if (PlayerPrefs.GetString(headColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(headColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        headColor + i.ToString(),
                        PlayerPrefs.GetString(headColor + i.ToString() + "shaderColorCode"),
                        selectedColor,                         
                        headIndex,                                    
                        PlayerPrefs.GetInt(headColor + i.ToString() + "Button")
                        );

                }

            }



            if (PlayerPrefs.GetString(bodyColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(bodyColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        bodyColor + i.ToString(),
                        PlayerPrefs.GetString(bodyColor + i.ToString() + "shaderColorCode"),
                        selectedColor,                         
                        bodyIndex,                                     
                        PlayerPrefs.GetInt(bodyColor + i.ToString() + "Button")
                        );

                }

            }



            if (PlayerPrefs.GetString(wingsColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(wingsColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        wingsColor + i.ToString(),
                        PlayerPrefs.GetString(wingsColor + i.ToString() + "shaderColorCode"),
                        selectedColor,                        
                        wingsIndex,                            
                        PlayerPrefs.GetInt(wingsColor + i.ToString() + "Button")
                        );

                }

            }


            if (PlayerPrefs.GetString(tailColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(tailColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        tailColor + i.ToString(), 
                        PlayerPrefs.GetString(tailColor + i.ToString() + "shaderColorCode"), 
                        selectedColor,                          
                        tailIndex,                                            
                        PlayerPrefs.GetInt(tailColor + i.ToString() + "Button")
                        );

                }

            }


            if (PlayerPrefs.GetString(legRColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(legRColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        legRColor + i.ToString(), 
                        PlayerPrefs.GetString(legRColor + i.ToString() + "shaderColorCode"), 
                        selectedColor,                        
                        legRIndex,                              
                        PlayerPrefs.GetInt(legRColor + i.ToString() + "Button")
                        );

                }

            }



            if (PlayerPrefs.GetString(legLColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(legLColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        legLColor + i.ToString(), 
                        PlayerPrefs.GetString(legLColor + i.ToString() + "shaderColorCode"), 
                        selectedColor,                          
                        legLIndex,                              
                        PlayerPrefs.GetInt(legLColor + i.ToString() + "Button")
                        );

                }

            }


            if (PlayerPrefs.GetString(earsColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(earsColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        earsColor + i.ToString(),
                        PlayerPrefs.GetString(earsColor + i.ToString() + "shaderColorCode"), 
                        selectedColor,                            
                        earsIndex,                                        
                        PlayerPrefs.GetInt(earsColor + i.ToString() + "Button")
                        );

                }

            }


            if (PlayerPrefs.GetString(noseColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(noseColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        noseColor + i.ToString(),
                        PlayerPrefs.GetString(noseColor + i.ToString() + "shaderColorCode"),
                        selectedColor,                         
                        noseIndex,                              
                        PlayerPrefs.GetInt(noseColor + i.ToString() + "Button")
                        );

                }

            }


            if (PlayerPrefs.GetString(handLColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(handLColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        handLColor + i.ToString(),
                        PlayerPrefs.GetString(handLColor + i.ToString() + "shaderColorCode"), 
                        selectedColor,                          
                        handLIndex,                                      
                        PlayerPrefs.GetInt(handLColor + i.ToString() + "Button")
                        );

                }

            }


            // Last part in the slot loop. After every apply, setColorOnChildButton leaves
            // canChangeColor false.
            if (PlayerPrefs.GetString(handRColor + i.ToString()) != "")
            {
                if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(handRColor + i.ToString() + "Color"), out selectedColor))
                {
                    applyColorToMaterialAndButton(
                        handRColor + i.ToString(),
                        PlayerPrefs.GetString(handRColor + i.ToString() + "shaderColorCode"),
                        selectedColor,                               
                        handRIndex,                                      
                        PlayerPrefs.GetInt(handRColor + i.ToString() + "Button")
                        );

                }

            }

        }


       



        // The background colour is restored only once a background has been chosen, through
        // ChangeBackground, and a background colour has been saved.
        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_BACKGROUND))
        {
            if (PlayerPrefs.HasKey("backgroundColor1"))
            {
                // Only the first two background sprites take a custom colour. Any other background
                // keeps its material untouched.
                if (background.sprite == backgrounds[0] || background.sprite == backgrounds[1])
                {
                    // Same parse-and-apply steps as ChangeBackground uses when one of these two
                    // backgrounds is picked.
                    if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString("backgroundColor1Color"), out selectedColor))
                    {
                        background.material.SetColor(PlayerPrefs.GetString("backgroundColor1shaderColorCode"),
                            selectedColor);
                        // The second colour is the saved one raised by 0.1 on each RGB channel,
                        // e.g. (0.5, 0.2, 0.3) gives (0.6, 0.3, 0.4). The three-argument Color
                        // constructor sets alpha to 1.
                        background.material.SetColor(mainColor2_CC, new Color(selectedColor.r + 0.1f, selectedColor.g + 0.1f, selectedColor.b + 0.1f));

                        // The background colour always goes on the first child button of the
                        // background panel.
                        setColorOnChildButton(backgroundIndex, 0, selectedColor);
                    }
                }
            }
            
        }

    }



    /// <summary>
    /// Paints one palette toggle with selectedColor in its normal, highlighted and pressed states,
    /// so the button looks the same whatever its state. It also clears canChangeColor.
    /// </summary>
    private void setColorOnChildButton(int bodyPartIndex, int childIndex, Color selectedColor)
    {
        // ColorBlock is a struct, so this is a copy. Changing it has no effect until it is
        // assigned back to the Toggle two lines below.
        ColorBlock buttonColor = colorIconPanels[bodyPartIndex].transform.GetChild(childIndex).GetComponent<Toggle>().colors;
        buttonColor.normalColor = buttonColor.highlightedColor = buttonColor.pressedColor = selectedColor;
        colorIconPanels[bodyPartIndex].transform.GetChild(childIndex).GetComponent<Toggle>().colors = buttonColor;

        // Turns off the flag that ApplyCurrentColorOnBodyPart raised, so painting a button resets
        // it.
        canChangeColor = false;
    }

  
    /// <summary>
    /// Handler for a colour pick: copies the active palette's colour into every colour-entry
    /// control, then hands it to ApplyCurrentColorOnBodyPart.
    /// </summary>
    public void ChangeColor()                           
    {
        selectedColor = palettes[currentColorPalette].GetComponent<ColorPicker>().newColor;    // selected color from the choose color picker component

        // Eight hex digits with no '#', matching the format used for saved colours.
        hexColorCode.text = ColorUtility.ToHtmlStringRGBA(selectedColor);        // change color hex code
        redColorSlider.value = selectedColor.r;                                                // change slider red color
        greenColorSlider.value = selectedColor.g;                                              // change slider green color
        blueColorSlider.value = selectedColor.b;                                               // change slider blue color
        alphaColorSlider.value = selectedColor.a;                                              // change slider alpha color
        // Channels are floats in 0..1, so the fields show values such as "0.5", not 0..255
        // integers.
        redColorInputField.text = selectedColor.r.ToString();                                  // change red color input field 
        greenColorInputField.text = selectedColor.g.ToString();                                // change Green color input field 
        blueColorInputField.text = selectedColor.b.ToString();                                 // change blue color input field 
        alphaColorInputField.text = selectedColor.a.ToString();                                // change alpha color input field 


        ApplyCurrentColorOnBodyPart(selectedColor);
    }


    

    
    /// <summary>
    /// Raises canChangeColor on every call. The colour is applied and saved here only when the
    /// picker's current target is exactly "outline"; for any other target the method just raises
    /// the flag.
    /// </summary>
    private void ApplyCurrentColorOnBodyPart(Color currentColor)
    {
        canChangeColor = true;

        

        if (palettes[currentColorPalette].GetComponent<ColorPicker>().currentBodyPartSelected == "outline")
        {
            // Kept in a field so that SetOutlineColor can read it on the next line.
            selectedOutlineColor = currentColor;
            SetOutlineColor();
            // Saved in the same unprefixed RGBA hex format as the part colours, under one fixed
            // key.
            PlayerPrefs.SetString("OutlineColor", ColorUtility.ToHtmlStringRGBA(currentColor));

        }
        
    }


    /// <summary>
    /// Swaps the hat slot's sprite sheet to name and saves it. The option number is then taken from
    /// name, e.g. "hat3" becomes 3.
    /// </summary>
    public void ChangeHat(string name)                         
    {
        bodyParts[hatIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_HAT_PART, name);
        // Replace removes every "hat" in the string before parsing. A name with nothing numeric
        // left makes int.Parse throw after the sheet and the preference have already been changed,
        // and the flag below is then left unset.
        currentHatButtonSelectedIndex = int.Parse(name.Replace("hat", ""));
        // Raised after every successful swap.
        canUpdateSelectedButtonColor = true;
    }

    

    /// <summary>
    /// Same pattern as ChangeHat for the hair slot, stripping "hair" to get the number.
    /// </summary>
    public void ChangeHair(string name)                    
    {
        bodyParts[hairIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_HAIR_PART, name);
        currentHairButtonSelectedIndex = int.Parse(name.Replace("hair", ""));
        canUpdateSelectedButtonColor = true;
    }

    
    /// <summary>
    /// Same pattern for the eyes slot, e.g. "eyes12" becomes 12.
    /// </summary>
    public void ChangeEyes(string name)                
    {
        bodyParts[eyesIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_EYES_PART, name);
        currentEyesButtonSelectedIndex = int.Parse(name.Replace("eyes", "")); 

        canUpdateSelectedButtonColor = true;
    }


    /// <summary>
    /// Drives the slot at mouthIndex and its mouth key, but the number is read by stripping
    /// "faceHair".
    /// </summary>
    public void ChangeFaceHair(string name)                
    {
        bodyParts[mouthIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_MOUTH_PART, name);
        currentMouthButtonSelectedIndex = int.Parse(name.Replace("faceHair", ""));      
        canUpdateSelectedButtonColor = true;
    }

    

    /// <summary>
    /// Same pattern for the head slot, stripping "head".
    /// </summary>
    public void ChangeHead(string name)                    
    {
        bodyParts[headIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_HEAD_PART, name);
        currentHeadButtonSelectedIndex = int.Parse(name.Replace("head", ""));        
        canUpdateSelectedButtonColor = true;
    }


    
    /// <summary>
    /// Same pattern for the body slot, stripping "body".
    /// </summary>
    public void ChangeBody(string name)                    
    {
        bodyParts[bodyIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_BODY_PART, name);
        currentBodyButtonSelectedIndex = int.Parse(name.Replace("body", ""));      
        canUpdateSelectedButtonColor = true;
    }



    /// <summary>
    /// Drives the slot at wingsIndex and saves under the wings key, but the prefix stripped from
    /// name is "handL".
    /// </summary>
    public void ChangeHandL(string name)                  
    {
        bodyParts[wingsIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_WINGS_PART, name);
        currentWingsButtonSelectedIndex = int.Parse(name.Replace("handL", ""));   
        canUpdateSelectedButtonColor = true;
    }

 

    /// <summary>
    /// Drives the slot at tailIndex and the tail key, stripping the prefix "handR".
    /// </summary>
    public void ChangeHandR(string name)                   
    {
        bodyParts[tailIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_TAIL_PART, name);
        currentTailButtonSelectedIndex = int.Parse(name.Replace("handR", ""));       
        canUpdateSelectedButtonColor = true;
    }

    
    /// <summary>
    /// Drives only the slot at legRIndex and its key, stripping "legR". The left leg has its own
    /// method.
    /// </summary>
    public void ChangeLegs(string name)                    
    {
        bodyParts[legRIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_LEGR_PART, name);
        currentLegRButtonSelectedIndex = int.Parse(name.Replace("legR", ""));        
        canUpdateSelectedButtonColor = true;
    }


    
    /// <summary>
    /// Same pattern for the slot at legLIndex, stripping "legL".
    /// </summary>
    public void ChangeLegL(string name)                     
    {
        bodyParts[legLIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_LEGL_PART, name);
        currentLegLButtonSelectedIndex = int.Parse(name.Replace("legL", ""));           
        canUpdateSelectedButtonColor = true;
    }

   

    /// <summary>
    /// Drives the slot at earsIndex and the ears key, stripping "boots" from name.
    /// </summary>
    public void ChangeBoots(string name)                   
    {
        bodyParts[earsIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_EARS_PART, name);
        currentEarsButtonSelectedIndex = int.Parse(name.Replace("boots", ""));       
        canUpdateSelectedButtonColor = true;
    }

    
    /// <summary>
    /// Drives the slot at noseIndex and the nose key, stripping "props" from name.
    /// </summary>
    public void ChangeProps(string name)                  
    {
        bodyParts[noseIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_NOSE_PART, name);
        currentNoseButtonSelectedIndex = int.Parse(name.Replace("props", ""));    
        canUpdateSelectedButtonColor = true;
    }

   
    /// <summary>
    /// Drives the slot at handLIndex and the handL key, stripping "weapon" from name.
    /// </summary>
    public void ChangeWeapon(string name)                  
    {
        bodyParts[handLIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_HANDL_PART, name);
        currentHandLButtonSelectedIndex = int.Parse(name.Replace("weapon", ""));
        canUpdateSelectedButtonColor = true;
    }

   
    /// <summary>
    /// Drives the slot at handRIndex and the handR key, stripping "shield" from name.
    /// </summary>
    public void ChangeShield(string name)               
    {
        bodyParts[handRIndex].GetComponent<ReskinAnimation>().spriteSheetName = name;
        PlayerPrefs.SetString(PLAYERPREFS_KEY_HANDR_PART, name);
        currentHandRButtonSelectedIndex = int.Parse(name.Replace("shield", ""));
        canUpdateSelectedButtonColor = true;
    }

  

    /// <summary>
    /// Switches the background sprite and material together, using the same index into two parallel
    /// arrays, and saves the index. An index beyond either array throws before anything is saved.
    /// </summary>
    public void ChangeBackground(int index)                
    {
        background.sprite = backgrounds[index];
        background.material = backgroundMaterials[index];
        PlayerPrefs.SetInt(PLAYERPREFS_KEY_BACKGROUND, index);

        // Only backgrounds 0 and 1 take a colour, matching the check made on start.
        if (index == 0 || index == 1)
        {
            // The colour panel is shown and the colour restored only while the saved tab index is
            // the background tab. Otherwise the panel's visibility is left as it was.
            if (PlayerPrefs.GetInt("tabIndex") == backgroundIndex)
            {
                colorIconPanels[backgroundIndex].SetActive(true);
                Color selectedColor;
                if (PlayerPrefs.HasKey("backgroundColor1"))
                {
                    if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString("backgroundColor1Color"), out selectedColor))
                    {
                        background.material.SetColor(PlayerPrefs.GetString("backgroundColor1shaderColorCode"), selectedColor);
                        // Same brightened second colour as on start, e.g. a saved (0.2, 0.2, 0.2)
                        // puts (0.3, 0.3, 0.3) on mainColor2_CC.
                        background.material.SetColor(mainColor2_CC, new Color(selectedColor.r + 0.1f, selectedColor.g + 0.1f, selectedColor.b + 0.1f));
                        setColorOnChildButton(backgroundIndex, 0, selectedColor);
                    }
                }
            }
        }
        else
        {
            // Every other background has no colour options, so its panel is hidden whatever tab is
            // open.
            colorIconPanels[backgroundIndex].SetActive(false);
        }

    }


}
