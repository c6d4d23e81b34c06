/*
 * Restores the character editor's saved state at startup and handles a few settings actions.
 * LoadSettings reads the custom-character file and many PlayerPrefs keys, uses fixed defaults for
 * most missing keys, and pushes each value into the scene (part transforms, sprite sorting orders,
 * chosen part sprites, background, colours) and into the matching UI controls.
 * changeRandomSettings and ResetLayerOrder write their results back into PlayerPrefs, so the next
 * LoadSettings reproduces them. The whole sequence depends on the slot index constants matching
 * the child order of the character object, the tabs list and the bodyParts list.
 */
using System;
using System.IO;
using System.Runtime;
using SimpleFileBrowser;
using UnityEngine;
using UnityEngine.UI;

public partial class Manager : MonoBehaviour
{
    /// <summary>
    /// Reads every persisted setting and applies it in a fixed order. Later steps depend on fields
    /// set by earlier ones: the custom-character path is assigned before Load reads it, and the
    /// part transforms are taken from the character before saved positions are written into them.
    /// </summary>
    private void LoadSettings()
    {
        // The file location is the per-user application-data folder plus a fixed subfolder, joined
        // with backslashes, which gives a Windows-style path.
        var appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        var customCharactersFolder = "\\ElmeNex\\Creature Creator Tool";
        // Creating the folder first means the custom-character file can later be written inside
        // it; Directory.CreateDirectory also creates any missing parent folders.
        if (!Directory.Exists(appDataPath + customCharactersFolder))
        {
            Directory.CreateDirectory(appDataPath + customCharactersFolder);
        }
       
        // Must be assigned before the Load call below, which works from this path.
        saveLoadCustomCharacter.path = appDataPath + customCharactersFolder+"\\MyCustomCharacters.txt";
        

        saveLoadCustomCharacter.Load();
        // The export name field starts out with the screenshot creator's current animation name.
        extporCharacterNameInputfield.text = screenshotCreatorScript.animationName;

        // Each tab index must match the child index of the same part on the character and in
        // bodyParts; the slot constants give all three.
        hatBodypartButtons = tabs[hatIndex].GetComponentsInChildren<Button>();
        // Each array gets the Button components on active objects under that tab, plus one on the
        // tab object itself if present; buttons on inactive children are not collected by this
        // overload.
        hairBodypartButtons = tabs[hairIndex].GetComponentsInChildren<Button>();
        eyesBodypartButtons = tabs[eyesIndex].GetComponentsInChildren<Button>();
        mouthBodypartButtons = tabs[mouthIndex].GetComponentsInChildren<Button>();
        noseBodypartButtons = tabs[noseIndex].GetComponentsInChildren<Button>();
        earsBodypartButtons = tabs[earsIndex].GetComponentsInChildren<Button>();
        headBodypartButtons = tabs[headIndex].GetComponentsInChildren<Button>();
        bodyBodypartButtons = tabs[bodyIndex].GetComponentsInChildren<Button>();
        handRBodypartButtons = tabs[handRIndex].GetComponentsInChildren<Button>();
        handLBodypartButtons = tabs[handLIndex].GetComponentsInChildren<Button>();
        legRBodypartButtons = tabs[legRIndex].GetComponentsInChildren<Button>();
        legLBodypartButtons = tabs[legLIndex].GetComponentsInChildren<Button>();
        wingsBodypartButtons = tabs[wingsIndex].GetComponentsInChildren<Button>();
        tailBodypartButtons = tabs[tailIndex].GetComponentsInChildren<Button>();

        // GetString returns an empty string for a missing key, so both an unset and an empty
        // stored path fall back to Application.dataPath. The label always shows the path that ends
        // up in use.
        if (PlayerPrefs.GetString("destinationFolderPath") != "")
        {
            destinationFolderPath = PlayerPrefs.GetString("destinationFolderPath");
            destinationPathWarningText.GetComponentInChildren<Text>().text = destinationFolderPath;
        }
        else
        {
            destinationFolderPath = Application.dataPath;
            destinationPathWarningText.GetComponentInChildren<Text>().text = Application.dataPath;
        }


        // The saved animation index is restored if present, otherwise animation 0 is selected.
        if (PlayerPrefs.HasKey("currentAnim"))
        {
            ChangeAnim(PlayerPrefs.GetInt("currentAnim"));
        }
        else
        {
            ChangeAnim(0);
        }

        // Zoom is stored and read as an integer; with no saved value, level 1 is used.
        if (PlayerPrefs.HasKey("CameraZoom"))
        {
            CameraZoom(PlayerPrefs.GetInt("CameraZoom"));
        }
        else
        {
            CameraZoom(1);
        }

        // The colour is stored as hex without the leading '#', which is added back before parsing.
        // If the key is missing or parsing fails, selectedOutlineColor keeps its current value.
        if (PlayerPrefs.HasKey("OutlineColor"))
        {
            if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString("OutlineColor"), out Color parsedOutlineColor))
            {
                selectedOutlineColor = parsedOutlineColor;
            }
        }

        // The outline flag is stored as the string "true"; any other value, including a missing
        // key, turns the outline off. Either way the RGB chosen above is kept and only alpha
        // changes, 1 for visible and 0 for invisible, before SetOutlineColor applies it.
        if (PlayerPrefs.GetString("CharacterOutline") == "true")
        {
            selectedOutlineColor.a = 1f;
            outlineButton.isOn = true;
            transparentOutline = false;
            SetOutlineColor();
            // This branch also reopens the saved tab, and GetInt gives 0 when tabIndex is missing.
            // The end of LoadSettings opens a tab again in every case.
            ActiveCurrentTab(PlayerPrefs.GetInt("tabIndex"));
        }
        else
        {
            selectedOutlineColor.a = 0f;
            outlineButton.isOn = false;
            SetOutlineColor();
        }

        // Part transforms are looked up by child position on the character, so the children must
        // be ordered to match the slot constants.
        hatTransform = character.transform.GetChild(hatIndex);
        hairTransform = character.transform.GetChild(hairIndex);
        eyesTransform = character.transform.GetChild(eyesIndex);
        mouthTransform = character.transform.GetChild(mouthIndex);
        headTransform = character.transform.GetChild(headIndex);
        bodyTransform = character.transform.GetChild(bodyIndex);
        wingsTransform = character.transform.GetChild(wingsIndex);
        tailTransform = character.transform.GetChild(tailIndex);
        legRTransform = character.transform.GetChild(legRIndex);
        legLTransform = character.transform.GetChild(legLIndex);
        earsTransform = character.transform.GetChild(earsIndex);
        noseTransform = character.transform.GetChild(noseIndex);
        handLTransform = character.transform.GetChild(handLIndex);
        handRTransform = character.transform.GetChild(handRIndex);

        // X and Y are saved under separate keys, so each restore replaces one axis and keeps the
        // other from the current position. Assigning a Vector2 to position sets z to 0: a hat at
        // (1, 2, 5) with only hatPosY = 3 saved ends at (1, 3, 0).
        if (PlayerPrefs.HasKey("hatPosX"))
        {
            hatTransform.position =
                new Vector2(PlayerPrefs.GetFloat("hatPosX"), hatTransform.position.y);
        }

        if (PlayerPrefs.HasKey("hatPosY"))
        {
            hatTransform.position =
                new Vector2(hatTransform.position.x, PlayerPrefs.GetFloat("hatPosY"));
        }
        
        if (PlayerPrefs.HasKey("hairPosX"))
        {
            hairTransform.position =
                new Vector2(PlayerPrefs.GetFloat("hairPosX"), hairTransform.position.y);
        }

        if (PlayerPrefs.HasKey("hairPosY"))
        {
            hairTransform.position =
                new Vector2(hairTransform.position.x, PlayerPrefs.GetFloat("hairPosY"));
        }
        
        if (PlayerPrefs.HasKey("eyesPosX"))
        {
            eyesTransform.position =
                new Vector2(PlayerPrefs.GetFloat("eyesPosX"), eyesTransform.position.y);
        }

        if (PlayerPrefs.HasKey("eyesPosY"))
        {
            eyesTransform.position =
                new Vector2(eyesTransform.position.x, PlayerPrefs.GetFloat("eyesPosY"));
        }
        
        if (PlayerPrefs.HasKey("mouthPosX"))
        {
            mouthTransform.position =
                new Vector2(PlayerPrefs.GetFloat("mouthPosX"), mouthTransform.position.y);
        }

        if (PlayerPrefs.HasKey("mouthPosY"))
        {
            mouthTransform.position =
                new Vector2(mouthTransform.position.x, PlayerPrefs.GetFloat("mouthPosY"));
        }
        
        if (PlayerPrefs.HasKey("headPosX"))
        {
            headTransform.position =
                new Vector2(PlayerPrefs.GetFloat("headPosX"), headTransform.position.y);
        }

        if (PlayerPrefs.HasKey("headPosY"))
        {
            headTransform.position =
                new Vector2(headTransform.position.x, PlayerPrefs.GetFloat("headPosY"));
        }
        
        if (PlayerPrefs.HasKey("bodyPosX"))
        {
            bodyTransform.position =
                new Vector2(PlayerPrefs.GetFloat("bodyPosX"), bodyTransform.position.y);
        }

        if (PlayerPrefs.HasKey("bodyPosY"))
        {
            bodyTransform.position =
                new Vector2(bodyTransform.position.x, PlayerPrefs.GetFloat("bodyPosY"));
        }
        
        if (PlayerPrefs.HasKey("wingsPosX"))
        {
            wingsTransform.position =
                new Vector2(PlayerPrefs.GetFloat("wingsPosX"), wingsTransform.position.y);
        }

        if (PlayerPrefs.HasKey("wingsPosY"))
        {
            wingsTransform.position =
                new Vector2(wingsTransform.position.x, PlayerPrefs.GetFloat("wingsPosY"));
        }
        
        if (PlayerPrefs.HasKey("tailPosX"))
        {
            tailTransform.position =
                new Vector2(PlayerPrefs.GetFloat("tailPosX"), tailTransform.position.y);
        }

        if (PlayerPrefs.HasKey("tailPosY"))
        {
            tailTransform.position =
                new Vector2(tailTransform.position.x, PlayerPrefs.GetFloat("tailPosY"));
        }
        
        // The legsPos keys move the right-leg transform; the left leg is restored from its own
        // legLPos keys further down.
        if (PlayerPrefs.HasKey("legsPosX"))
        {
            legRTransform.position =
                new Vector2(PlayerPrefs.GetFloat("legsPosX"), legRTransform.position.y);
        }

        if (PlayerPrefs.HasKey("legsPosY"))
        {
            legRTransform.position =
                new Vector2(legRTransform.position.x, PlayerPrefs.GetFloat("legsPosY"));
        }
        
        if (PlayerPrefs.HasKey("legLPosX"))
        {
            legLTransform.position =
                new Vector2(PlayerPrefs.GetFloat("legLPosX"), legLTransform.position.y);
        }

        if (PlayerPrefs.HasKey("legLPosY"))
        {
            legLTransform.position =
                new Vector2(legLTransform.position.x, PlayerPrefs.GetFloat("legLPosY"));
        }
        
        if (PlayerPrefs.HasKey("earsPosX"))
        {
            earsTransform.position =
                new Vector2(PlayerPrefs.GetFloat("earsPosX"), earsTransform.position.y);
        }

        if (PlayerPrefs.HasKey("earsPosY"))
        {
            earsTransform.position =
                new Vector2(earsTransform.position.x, PlayerPrefs.GetFloat("earsPosY"));
        }
        
        if (PlayerPrefs.HasKey("nosePosX"))
        {
            noseTransform.position =
                new Vector2(PlayerPrefs.GetFloat("nosePosX"), noseTransform.position.y);
        }

        if (PlayerPrefs.HasKey("nosePosY"))
        {
            noseTransform.position =
                new Vector2(noseTransform.position.x, PlayerPrefs.GetFloat("nosePosY"));
        }
        
        if (PlayerPrefs.HasKey("handLPosX"))
        {
            handLTransform.position =
                new Vector2(PlayerPrefs.GetFloat("handLPosX"), handLTransform.position.y);
        }

        if (PlayerPrefs.HasKey("handLPosY"))
        {
            handLTransform.position =
                new Vector2(handLTransform.position.x, PlayerPrefs.GetFloat("handLPosY"));
        }
        
        if (PlayerPrefs.HasKey("handRPosX"))
        {
            handRTransform.position =
                new Vector2(PlayerPrefs.GetFloat("handRPosX"), handRTransform.position.y);
        }

        if (PlayerPrefs.HasKey("handRPosY"))
        {
            handRTransform.position =
                new Vector2(handRTransform.position.x, PlayerPrefs.GetFloat("handRPosY"));
        }

        // With no saved palette the first entry is selected. Assigning Dropdown.value raises its
        // change event only when the new index differs from the current one.
        if (PlayerPrefs.HasKey("PalettesMenuDropdown"))
        {
            PalettesMenuDropdown.value = PlayerPrefs.GetInt("PalettesMenuDropdown");
        }
        else
        {
            PalettesMenuDropdown.value = 0;
        }

        // GetInt returns 0 for a missing key, so a first run selects "all". Each matching call
        // also writes the same code back to PlayerPrefs; a stored value other than 0, 1 or 2
        // matches no check and leaves both randomizer flags as they were.
        if (PlayerPrefs.GetInt("RandomizeSettings") == 0)
        {
            changeRandomSettings("all");
        }

        if (PlayerPrefs.GetInt("RandomizeSettings") == 1)
        {
            changeRandomSettings("onlyBodyParts");
        }

        if (PlayerPrefs.GetInt("RandomizeSettings") == 2)
        {
            changeRandomSettings("onlyColors");
        }

        // Each part gets its saved sorting order or its default, and the layer input shows the
        // same number so the layer editor starts in step with the renderer. Within one sorting
        // layer a higher sortingOrder is drawn in front, so a hat at 10 covers hair at 5.
        if (PlayerPrefs.HasKey("hatLayer"))
        {
            bodyParts[hatIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("hatLayer");
            hatLayer.text = PlayerPrefs.GetInt("hatLayer").ToString();
        }
        else
        {
            bodyParts[hatIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultHatLayer;
            hatLayer.text = defaultHatLayer.ToString();
        }

        if (PlayerPrefs.HasKey("hairLayer"))
        {
            bodyParts[hairIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("hairLayer");
            hairLayer.text = PlayerPrefs.GetInt("hairLayer").ToString();
        }
        else
        {
            bodyParts[hairIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultHairLayer;
            hairLayer.text = defaultHairLayer.ToString();
        }

        if (PlayerPrefs.HasKey("eyesLayer"))
        {
            bodyParts[eyesIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("eyesLayer");
            eyesLayer.text = PlayerPrefs.GetInt("eyesLayer").ToString();
        }
        else
        {
            bodyParts[eyesIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultEyesLayer;
            eyesLayer.text = defaultEyesLayer.ToString();
        }

        if (PlayerPrefs.HasKey("mouthLayer"))
        {
            bodyParts[mouthIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("mouthLayer");
            mouthLayer.text = PlayerPrefs.GetInt("mouthLayer").ToString();
        }
        else
        {
            bodyParts[mouthIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultMouthLayer;
            mouthLayer.text = defaultMouthLayer.ToString();
        }   
        
        if (PlayerPrefs.HasKey("headLayer"))
        {
            bodyParts[headIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("headLayer");
            headLayer.text = PlayerPrefs.GetInt("headLayer").ToString();
        }
        else
        {
            bodyParts[headIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultHeadLayer;
            headLayer.text = defaultHeadLayer.ToString();
        }

        if (PlayerPrefs.HasKey("bodyLayer"))
        {
            bodyParts[bodyIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("bodyLayer");
            bodyLayer.text = PlayerPrefs.GetInt("bodyLayer").ToString();
        }
        else
        {
            bodyParts[bodyIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultBodyLayer;
            bodyLayer.text = defaultBodyLayer.ToString();
        }

        if (PlayerPrefs.HasKey("wingsLayer"))
        {
            bodyParts[wingsIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("wingsLayer");
            wingsLayerInput.text = PlayerPrefs.GetInt("wingsLayer").ToString();
        }
        else
        {
            bodyParts[wingsIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultWingsLayer;
            wingsLayerInput.text = defaultWingsLayer.ToString();
        }

        if (PlayerPrefs.HasKey("tailLayer"))
        {
            bodyParts[tailIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("tailLayer");
            tailLayerInput.text = PlayerPrefs.GetInt("tailLayer").ToString();
        }
        else
        {
            bodyParts[tailIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultTailLayer;
            tailLayerInput.text = defaultTailLayer.ToString();
        }

        if (PlayerPrefs.HasKey("legRLayer"))
        {
            bodyParts[legRIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("legRLayer");
            legRLayer.text = PlayerPrefs.GetInt("legRLayer").ToString();
        }
        else
        {
            bodyParts[legRIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultLegRLayer;
            legRLayer.text = defaultLegRLayer.ToString();
        }

        if (PlayerPrefs.HasKey("legLLayer"))
        {
            bodyParts[legLIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("legLLayer");
            legLLayer.text = PlayerPrefs.GetInt("legLLayer").ToString();
        }
        else
        {
            bodyParts[legLIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultLegLLayer;
            legLLayer.text = defaultLegLLayer.ToString();
        }
        if (PlayerPrefs.HasKey("earsLayer"))
        {
            bodyParts[earsIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("earsLayer");
            earsLayer.text = PlayerPrefs.GetInt("earsLayer").ToString();
        }
        else
        {
            bodyParts[earsIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultEarsLayer;
            earsLayer.text = defaultEarsLayer.ToString();
        }

        if (PlayerPrefs.HasKey("noseLayer"))
        {
            bodyParts[noseIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("noseLayer");
            noseLayer.text = PlayerPrefs.GetInt("noseLayer").ToString();
        }
        else
        {
            bodyParts[noseIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultNoseLayer;
            noseLayer.text = defaultNoseLayer.ToString();
        }   
        
        if (PlayerPrefs.HasKey("handLLayer"))
        {
            bodyParts[handLIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("handLLayer");
            handLLayerInput.text = PlayerPrefs.GetInt("handLLayer").ToString();
        }
        else
        {
            bodyParts[handLIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultHandLLayer;
            handLLayerInput.text = defaultHandLLayer.ToString();
        }

        if (PlayerPrefs.HasKey("handRLayer"))
        {
            bodyParts[handRIndex].GetComponent<SpriteRenderer>().sortingOrder = PlayerPrefs.GetInt("handRLayer");
            handRLayerInput.text = PlayerPrefs.GetInt("handRLayer").ToString();
        }
        else
        {
            bodyParts[handRIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultHandRLayer;
            handRLayerInput.text = defaultHandRLayer.ToString();
        }

        // Parts are restored by their saved name, with a fixed starting name when no name is
        // saved; the name is passed unchanged to the Change method on the same branch.
        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_HAT_PART))
        {
            ChangeHat(PlayerPrefs.GetString(PLAYERPREFS_KEY_HAT_PART));
        }
        else
        {
            ChangeHat("hat0");
        }

        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_HAIR_PART))
        {
            ChangeHair(PlayerPrefs.GetString(PLAYERPREFS_KEY_HAIR_PART));
        }
        else
        {
            ChangeHair("hair0");
        }

        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_EYES_PART))
        {
            ChangeEyes(PlayerPrefs.GetString(PLAYERPREFS_KEY_EYES_PART));
        }
        else
        {
            ChangeEyes("eyes1");
        }
        
        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_MOUTH_PART))
        {
            ChangeFaceHair(PlayerPrefs.GetString(PLAYERPREFS_KEY_MOUTH_PART));
        }
        else
        {
            ChangeFaceHair("faceHair2");
        }
   

        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_HEAD_PART))
        {
            ChangeHead(PlayerPrefs.GetString(PLAYERPREFS_KEY_HEAD_PART));
        }
        else
        {
            ChangeHead("head1");
        }
    

        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_BODY_PART))
        {
            ChangeBody(PlayerPrefs.GetString(PLAYERPREFS_KEY_BODY_PART));
        }
        else
        {
            ChangeBody("body1");
        }
        
        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_WINGS_PART))
        {
            ChangeHandL(PlayerPrefs.GetString(PLAYERPREFS_KEY_WINGS_PART));
        }
        else
        {
            ChangeHandL("handL0");
        }
    

        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_TAIL_PART))
        {
            ChangeHandR(PlayerPrefs.GetString(PLAYERPREFS_KEY_TAIL_PART));
        }
        else
        {
            ChangeHandR("handR2");
        }

        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_LEGR_PART))
        {
            ChangeLegs(PlayerPrefs.GetString(PLAYERPREFS_KEY_LEGR_PART));
        }
        else
        {
            ChangeLegs("legR1");
        }
    
        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_LEGL_PART))
        {
            ChangeLegL(PlayerPrefs.GetString(PLAYERPREFS_KEY_LEGL_PART));
        }
        else
        {
            ChangeLegL("legL1");
        }

        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_EARS_PART))
        {
            ChangeBoots(PlayerPrefs.GetString(PLAYERPREFS_KEY_EARS_PART));
        }
        else
        {
            ChangeBoots("boots0");
        }
        
        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_NOSE_PART))
        {
            ChangeProps(PlayerPrefs.GetString(PLAYERPREFS_KEY_NOSE_PART));
        }
        else
        {
            ChangeProps("props2");
        }

        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_HANDL_PART))
        {
            ChangeWeapon(PlayerPrefs.GetString(PLAYERPREFS_KEY_HANDL_PART));
        }
        else
        {
            ChangeWeapon("weapon1");
        }
    

        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_HANDR_PART))
        {
            ChangeShield(PlayerPrefs.GetString(PLAYERPREFS_KEY_HANDR_PART));
        }
        else
        {
            ChangeShield("shield1");
        }

        // The background is stored as an index, with 0 as the default.
        if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_BACKGROUND))
        {
            ChangeBackground(PlayerPrefs.GetInt(PLAYERPREFS_KEY_BACKGROUND));
        }
        else
        {
            ChangeBackground(0);
        }

        // Runs only after every part sprite and the background have been chosen above.
        GetSavedColorsOfBodypartsOnStart();
      
        // With no saved tab, the hat tab is opened.
        if (PlayerPrefs.HasKey("tabIndex"))
        {
            ActiveCurrentTab(PlayerPrefs.GetInt("tabIndex"));
        }
        else
        {
            ActiveCurrentTab(hatIndex);
        }
    }

    /// <summary>
    /// Maps a mode name to the two randomizer flags and a stored code: "all" gives 0 with both
    /// flags on, "onlyBodyParts" gives 1 with only part changes, and "onlyColors" gives 2 with only
    /// colour changes. Matching is exact and case-sensitive. Any other string leaves both flags
    /// unchanged but still stores 0, which LoadSettings later reads as "all".
    /// </summary>
    public void changeRandomSettings(string settings)
    {
        int setting = 0;
        if (settings == "all")
        {
            canChangeRandomBodyPart = true;
            canChangeRandomBodyPartColor = true;
            setting = 0;
        }
        if (settings == "onlyBodyParts")
        {
            canChangeRandomBodyPart = true;
            canChangeRandomBodyPartColor = false;
            setting=1;
        }
        if (settings == "onlyColors")
        {
            canChangeRandomBodyPart = false;
            canChangeRandomBodyPartColor = true;
            setting = 2;
        }

        // Storing the code right away lets LoadSettings bring the mode back. PlayerPrefs writes to
        // disk on a normal quit or on an explicit Save call.
        PlayerPrefs.SetInt("RandomizeSettings", setting);
    }

    /// <summary>
    /// This and the next two methods only show or hide their panels, for use from UI button events.
    /// </summary>
    public void DisableConfirmCustomCharacterSavePanel()
    {
        saveCustomCharacterMainPanel.SetActive(false);
    }

    public void EnableConfirmCustomCharacterSavePanel()
    {
        saveCustomCharacterMainPanel.SetActive(true);
    }

    public void DisableOverwriteConfirmCustomCharacterSavePanel()
    {
        overwriteConfirmationCustomCharacterPanel.SetActive(false);
    }

    /// <summary>
    /// Application.Quit has no effect while running inside the Unity editor.
    /// </summary>
    public void QuitApplication()
    {
        Application.Quit();
    }

    public void SelectDestinationFolder()
    {
        // Opens the SimpleFileBrowser save dialog at the C: drive root, titled "Save As" with a
        // "Save" button; the true and false flags pick folder selection and single selection. The
        // two null arguments mean no success or cancel callback is passed from here.
        FileBrowser.ShowSaveDialog(null, null, true, false, "C:\\", "Save As", "Save");
    }

    /// <summary>
    /// Resets every part in three passes: renderer sorting orders, then the layer input texts, then
    /// the stored PlayerPrefs values. The defaults are written to PlayerPrefs rather than the keys
    /// being deleted, so LoadSettings takes its HasKey branch and still ends up with the default
    /// numbers.
    /// </summary>
    public void ResetLayerOrder()
    {
        bodyParts[hatIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultHatLayer;
        bodyParts[hairIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultHairLayer;
        bodyParts[eyesIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultEyesLayer;
        bodyParts[mouthIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultMouthLayer;
        bodyParts[headIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultHeadLayer;
        bodyParts[bodyIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultBodyLayer;
        bodyParts[wingsIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultWingsLayer;
        bodyParts[tailIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultTailLayer;
        bodyParts[legRIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultLegRLayer;
        bodyParts[legLIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultLegLLayer;
        bodyParts[earsIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultEarsLayer;
        bodyParts[noseIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultNoseLayer;
        bodyParts[handLIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultHandLLayer;
        bodyParts[handRIndex].GetComponent<SpriteRenderer>().sortingOrder = defaultHandRLayer;
        // The inputs are set after the renderers so the numbers shown match the order now drawn.
        hatLayer.text = defaultHatLayer.ToString();
        hairLayer.text = defaultHairLayer.ToString();
        eyesLayer.text = defaultEyesLayer.ToString();
        mouthLayer.text = defaultMouthLayer.ToString();
        headLayer.text = defaultHeadLayer.ToString();
        bodyLayer.text = defaultBodyLayer.ToString();
        wingsLayerInput.text = defaultWingsLayer.ToString();
        tailLayerInput.text = defaultTailLayer.ToString();
        legRLayer.text = defaultLegRLayer.ToString();
        legLLayer.text = defaultLegLLayer.ToString();
        earsLayer.text = defaultEarsLayer.ToString();
        noseLayer.text = defaultNoseLayer.ToString();
        handLLayerInput.text = defaultHandLLayer.ToString();
        handRLayerInput.text = defaultHandRLayer.ToString();
        // Without these writes, the next LoadSettings would restore the old custom layer numbers
        // over the reset.
        PlayerPrefs.SetInt("hatLayer",defaultHatLayer);
        PlayerPrefs.SetInt("hairLayer",defaultHairLayer);
        PlayerPrefs.SetInt("eyesLayer",defaultEyesLayer);
        PlayerPrefs.SetInt("mouthLayer",defaultMouthLayer);
        PlayerPrefs.SetInt("headLayer",defaultHeadLayer);
        PlayerPrefs.SetInt("bodyLayer",defaultBodyLayer);
        PlayerPrefs.SetInt("wingsLayer",defaultWingsLayer);
        PlayerPrefs.SetInt("tailLayer",defaultTailLayer);
        PlayerPrefs.SetInt("legRLayer",defaultLegRLayer);
        PlayerPrefs.SetInt("legLLayer",defaultLegLLayer);
        PlayerPrefs.SetInt("earsLayer",defaultEarsLayer);
        PlayerPrefs.SetInt("noseLayer",defaultNoseLayer);
        PlayerPrefs.SetInt("handLLayer",defaultHandLLayer);
        PlayerPrefs.SetInt("handRLayer",defaultHandRLayer);
    }

}
