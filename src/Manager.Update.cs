/*
 * Runs once per frame and works by polling rather than by events. It refreshes the part button
 * colours from saved PlayerPrefs keys, moves the selected part from the keyboard, and opens the
 * save panel on Ctrl+S. It keeps the save confirm button and the export button in step with their
 * text fields, and applies selectedColor to the material slot named by
 * bodyPartNameToChangeMaterialColor. Last, it resends the animation trigger chosen by currentAnim
 * to every part and outline. Flags and values set elsewhere decide each step, and the path label
 * must be written before it is shortened and before export is gated on it.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleFileBrowser;

public partial class Manager : MonoBehaviour
{
    /// <summary>
    /// Most steps below reapply their effect on every call rather than once. A flag or value that
    /// stays set therefore keeps its effect going on every frame for as long as it holds.
    /// </summary>
    void Update()
    {
        //here check if body part is selected and update button color of right panel
        if (canUpdateSelectedButtonColor)
        {
            // Each call pairs a PlayerPrefs key with a name string and a button list. The name
            // string passed is not always the part's own name, so change each pair only together
            // with the key it is saved under.
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_HAT_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_HAT_PART, "hat", hatBodypartButtons);

            // Each check runs only when its key has been saved, so a part never chosen leaves its
            // buttons as they are. All fourteen checks are independent, and every one whose key
            // exists runs in the same frame.
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_HAIR_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_HAIR_PART, "hair", hairBodypartButtons);

            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_EYES_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_EYES_PART, "eyes", eyesBodypartButtons);

            // The mouth key is checked with the name "faceHair" and the mouth buttons, and the
            // nose key below is checked with "props".
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_MOUTH_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_MOUTH_PART, "faceHair", mouthBodypartButtons);

            // For example, if only the nose key has been saved, this call is the only one in the
            // block that runs, using "props" and noseBodypartButtons.
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_NOSE_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_NOSE_PART, "props", noseBodypartButtons);

            // The ears key is paired with "boots", while the head and body checks below use their
            // own names.
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_EARS_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_EARS_PART, "boots", earsBodypartButtons);

            // Head and body are among the few keys whose name string matches the part they are
            // saved for.
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_HEAD_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_HEAD_PART, "head", headBodypartButtons);

            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_BODY_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_BODY_PART, "body", bodyBodypartButtons);

            //changed hands
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_HANDR_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_HANDR_PART, "shield", handRBodypartButtons);

            // The right-hand key goes with "shield" and the left-hand key with "weapon", each with
            // the button list of its own key.
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_HANDL_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_HANDL_PART, "weapon", handLBodypartButtons);

            //changed legs
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_LEGR_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_LEGR_PART, "legR", legRBodypartButtons);

            // Both leg keys use their own names, legR and legL, with the matching button lists.
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_LEGL_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_LEGL_PART, "legL", legLBodypartButtons);

            //changed wings
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_WINGS_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_WINGS_PART, "handL", wingsBodypartButtons);

            // The wings key pairs with "handL" and the tail key with "handR". Across the block the
            // fourteen name strings are the same part names the scene's slots use, each used once.
            if (PlayerPrefs.HasKey(PLAYERPREFS_KEY_TAIL_PART))
                CheckBodyPartButtonColors(PLAYERPREFS_KEY_TAIL_PART, "handR", tailBodypartButtons);
        }

        // here update body part placement position
        if (!saveCustomCharacterMainPanel.activeInHierarchy && !Input.GetKey(KeyCode.LeftControl) && !Input.GetKey(KeyCode.RightControl))
        {
            // A plain press moves the part one step, because GetKeyDown is true only on the frame
            // the key goes down. W/A/S/D and the arrow keys do the same thing.
            if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow))
            {
                // This whole movement block is skipped while the save panel is open or while
                // either Control key is held. Typing a name with W, A, S or D therefore moves
                // nothing, and neither does the S of Ctrl+S.
                ChangeBodyPartPosition("left");
            }

            if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
            {
                ChangeBodyPartPosition("right");
            }

            // W and the up arrow are read separately, so pressing both on the same frame still
            // gives a single up step from this branch.
            if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow))
            {
                ChangeBodyPartPosition("up");
            }

            // Down is the last single step checked, so on one frame the single steps run in the
            // order left, right, up, down, whichever keys went down.
            if (Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow))
            {
                ChangeBodyPartPosition("down");
            }
            //here make that works with holding key selected
            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            {
                // While Shift is held, GetKey is true on every frame the key stays down, so the
                // part moves one step per frame. On the frame the key goes down, this branch and
                // the single step above both run. For example, holding Shift and A for three
                // frames calls ChangeBodyPartPosition("left") four times.
                if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
                {
                    ChangeBodyPartPosition("left");
                }
            }

            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            {
                // Each direction has its own Shift check, so opposite keys held together both run.
                // Shift with A and D held calls left and then right in the same frame.
                if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
                {
                    ChangeBodyPartPosition("right");
                }
            }

            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            {
                if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
                {
                    ChangeBodyPartPosition("up");
                }
            }

            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            {
                // As with the single steps, the held moves run in the order left, right, up, down
                // within one frame.
                if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
                {
                    ChangeBodyPartPosition("down");
                }
            }
        }

        // Ctrl+S opens the save confirmation panel. GetKeyDown makes it fire once per press, not
        // once per frame while S is held. Either Control key works here.
        if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
        {
            if (Input.GetKeyDown(KeyCode.S))
            {
                // Because the movement block above skips frames with Control held, this press of S
                // does not also move the part down.
                EnableConfirmCustomCharacterSavePanel();
            }
        }

        // The confirm button is shown or hidden again on every frame, so it appears as soon as the
        // name field has any text and disappears when the field is emptied.
        if (customCharacterNameInputfield.text == "")
        {
            // The check compares with the empty string only. A name made of a single space is not
            // empty, so the button is shown for it.
            confirmCustomCharacterSaveButton.SetActive(false);
        }
        else
        {
            confirmCustomCharacterSaveButton.SetActive(true);
        }

        //updates destination folder path
        if (FileBrowser.Success)
        {
            // While FileBrowser.Success holds, this rewrites the label with the full path on every
            // frame, and the step below then shortens it again. Only the first entry of Result is
            // used when several paths were picked.
            destinationPathWarningText.GetComponentInChildren<Text>().text = FileBrowser.Result[0];
            // The stored path is always the full one. Only the label text is cut down below.
            destinationFolderPath = FileBrowser.Result[0];
        }

        // With no path stored, the shortening is skipped and the label keeps whatever text it
        // already holds.
        if (destinationFolderPath != null)
        {
            //limit text lenght ot display in text box
            int maxLength = 70;
            // The full path written above is replaced here by a shortened one, so this check must
            // stay after that assignment. A path longer than 70 characters keeps its first 67
            // characters and gains "...", which makes 70 in total. For example, a 100-character
            // path is shown as 67 characters plus "...". A path of exactly 70 characters is shown
            // whole. Only the label is shortened; destinationFolderPath keeps the full path.
            if (destinationFolderPath.Length > maxLength)
            {
                string str = destinationFolderPath.Substring(0, maxLength - 3) + "...";
                // The shortened text replaces the full path written above on the same frame, so
                // the label never shows more than 70 characters while a long path is stored.
                destinationPathWarningText.GetComponentInChildren<Text>().text = str;
            }
        }

        // Export is gated on the text shown in the label, not on destinationFolderPath itself. An
        // empty label turns folderSelected off and disables the export button on every frame,
        // whatever path is stored.
        if (destinationPathWarningText.GetComponentInChildren<Text>().text != "")
        {
            // folderSelected and the button's interactable state are always set together, so both
            // follow the label text.
            folderSelected = true;
            exportButton.interactable = true;
        }
        else
        {
            // A label emptied in any way turns export off from this frame on, even if
            // destinationFolderPath still holds a path.
            folderSelected = false;
            exportButton.interactable = false;
        }

        // Only one branch below can match in a frame, because each compares against a different
        // name. While canChangeColor stays set, the same colour is applied again on every frame,
        // so the material and its button follow selectedColor live as it changes.
        if (canChangeColor)
        {
            // body part => hat
            if (bodyPartNameToChangeMaterialColor == "hatColor1")
            {
                // The arguments are the slot name, the shader colour name for that slot, the
                // colour, the panel index of the part and the button index within that panel. For
                // example, with "hatColor3" and red selected, every frame calls
                // applyColorToMaterialAndButton("hatColor3", secondColor3_BB, red, HAT,
                // SECONDCOLOR3_BB). Slots 1 to 8 map to mainColor1_DD, mainColor2_CC,
                // secondColor3_BB, secondColor4_AA, lighterColor5_FF, lighterColor6_EE,
                // darkerColor7_99 and darkerColor8_88, and each button index is the
                // BODYPART_COLOR_INDEX member of the same name.
                applyColorToMaterialAndButton("hatColor1", mainColor1_DD, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAT, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            // Matching uses string equality, which is exact and case-sensitive, so "HatColor2" or
            // "hatcolor2" matches no branch and nothing is applied.
            if (bodyPartNameToChangeMaterialColor == "hatColor2")
            {
                applyColorToMaterialAndButton("hatColor2", mainColor2_CC, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAT, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "hatColor3")
            {
                applyColorToMaterialAndButton("hatColor3", secondColor3_BB, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAT, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "hatColor4")
            {
                applyColorToMaterialAndButton("hatColor4", secondColor4_AA, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAT, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "hatColor5")
            {
                applyColorToMaterialAndButton("hatColor5", lighterColor5_FF, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAT, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "hatColor6")
            {
                applyColorToMaterialAndButton("hatColor6", lighterColor6_EE, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAT, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "hatColor7")
            {
                applyColorToMaterialAndButton("hatColor7", darkerColor7_99, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAT, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "hatColor8")
            {
                applyColorToMaterialAndButton("hatColor8", darkerColor8_88, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAT, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => hair
            if (bodyPartNameToChangeMaterialColor == "hairColor1")
            {
                // The hair branches repeat the hat pattern with MAINPANEL_LABEL_INDEX.HAIR. From
                // part to part, only the slot name prefix and the panel index change.
                applyColorToMaterialAndButton("hairColor1", mainColor1_DD, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAIR, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor == "hairColor2")
            {
                applyColorToMaterialAndButton("hairColor2", mainColor2_CC, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAIR, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "hairColor3")
            {
                applyColorToMaterialAndButton("hairColor3", secondColor3_BB, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAIR, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "hairColor4")
            {
                applyColorToMaterialAndButton("hairColor4", secondColor4_AA, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAIR, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "hairColor5")
            {
                applyColorToMaterialAndButton("hairColor5", lighterColor5_FF, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAIR, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "hairColor6")
            {
                applyColorToMaterialAndButton("hairColor6", lighterColor6_EE, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAIR, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "hairColor7")
            {
                applyColorToMaterialAndButton("hairColor7", darkerColor7_99, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAIR, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "hairColor8")
            {
                applyColorToMaterialAndButton("hairColor8", darkerColor8_88, selectedColor, (int)MAINPANEL_LABEL_INDEX.HAIR, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => eyes
            if (bodyPartNameToChangeMaterialColor == "eyesColor1")
            {
                // The eyes slots use MAINPANEL_LABEL_INDEX.EYES with the same eight shader colour
                // names and button indexes.
                applyColorToMaterialAndButton("eyesColor1", mainColor1_DD, selectedColor, (int)MAINPANEL_LABEL_INDEX.EYES, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor == "eyesColor2")
            {
                applyColorToMaterialAndButton("eyesColor2", mainColor2_CC, selectedColor, (int)MAINPANEL_LABEL_INDEX.EYES, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "eyesColor3")
            {
                applyColorToMaterialAndButton("eyesColor3", secondColor3_BB, selectedColor, (int)MAINPANEL_LABEL_INDEX.EYES, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "eyesColor4")
            {
                applyColorToMaterialAndButton("eyesColor4", secondColor4_AA, selectedColor, (int)MAINPANEL_LABEL_INDEX.EYES, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "eyesColor5")
            {
                applyColorToMaterialAndButton("eyesColor5", lighterColor5_FF, selectedColor, (int)MAINPANEL_LABEL_INDEX.EYES, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "eyesColor6")
            {
                applyColorToMaterialAndButton("eyesColor6", lighterColor6_EE, selectedColor, (int)MAINPANEL_LABEL_INDEX.EYES, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "eyesColor7")
            {
                applyColorToMaterialAndButton("eyesColor7", darkerColor7_99, selectedColor, (int)MAINPANEL_LABEL_INDEX.EYES, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "eyesColor8")
            {
                applyColorToMaterialAndButton("eyesColor8", darkerColor8_88, selectedColor, (int)MAINPANEL_LABEL_INDEX.EYES, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => mouth
            if (bodyPartNameToChangeMaterialColor == "mouthColor1")
            {
                // The mouth slots are named mouthColor1 to mouthColor8 and use the MOUTH panel
                // index, whatever name the mouth key is paired with in the button check at the
                // top.
                applyColorToMaterialAndButton("mouthColor1", mainColor1_DD, selectedColor, (int)MAINPANEL_LABEL_INDEX.MOUTH, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor == "mouthColor2")
            {
                applyColorToMaterialAndButton("mouthColor2", mainColor2_CC, selectedColor, (int)MAINPANEL_LABEL_INDEX.MOUTH, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "mouthColor3")
            {
                applyColorToMaterialAndButton("mouthColor3", secondColor3_BB, selectedColor, (int)MAINPANEL_LABEL_INDEX.MOUTH, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "mouthColor4")
            {
                applyColorToMaterialAndButton("mouthColor4", secondColor4_AA, selectedColor, (int)MAINPANEL_LABEL_INDEX.MOUTH, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "mouthColor5")
            {
                applyColorToMaterialAndButton("mouthColor5", lighterColor5_FF, selectedColor, (int)MAINPANEL_LABEL_INDEX.MOUTH, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "mouthColor6")
            {
                applyColorToMaterialAndButton("mouthColor6", lighterColor6_EE, selectedColor, (int)MAINPANEL_LABEL_INDEX.MOUTH, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "mouthColor7")
            {
                applyColorToMaterialAndButton("mouthColor7", darkerColor7_99, selectedColor, (int)MAINPANEL_LABEL_INDEX.MOUTH, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "mouthColor8")
            {
                applyColorToMaterialAndButton("mouthColor8", darkerColor8_88, selectedColor, (int)MAINPANEL_LABEL_INDEX.MOUTH, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => head
            if (bodyPartNameToChangeMaterialColor == "headColor1")
            {
                // The head slots use MAINPANEL_LABEL_INDEX.HEAD, and slot n still maps to the nth
                // shader colour name in the same order as for the hat.
                applyColorToMaterialAndButton("headColor1", mainColor1_DD, selectedColor, (int)MAINPANEL_LABEL_INDEX.HEAD, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor == "headColor2")
            {
                applyColorToMaterialAndButton("headColor2", mainColor2_CC, selectedColor, (int)MAINPANEL_LABEL_INDEX.HEAD, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "headColor3")
            {
                applyColorToMaterialAndButton("headColor3", secondColor3_BB, selectedColor, (int)MAINPANEL_LABEL_INDEX.HEAD, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "headColor4")
            {
                applyColorToMaterialAndButton("headColor4", secondColor4_AA, selectedColor, (int)MAINPANEL_LABEL_INDEX.HEAD, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "headColor5")
            {
                applyColorToMaterialAndButton("headColor5", lighterColor5_FF, selectedColor, (int)MAINPANEL_LABEL_INDEX.HEAD, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "headColor6")
            {
                applyColorToMaterialAndButton("headColor6", lighterColor6_EE, selectedColor, (int)MAINPANEL_LABEL_INDEX.HEAD, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "headColor7")
            {
                applyColorToMaterialAndButton("headColor7", darkerColor7_99, selectedColor, (int)MAINPANEL_LABEL_INDEX.HEAD, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "headColor8")
            {
                applyColorToMaterialAndButton("headColor8", darkerColor8_88, selectedColor, (int)MAINPANEL_LABEL_INDEX.HEAD, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => body
            if (bodyPartNameToChangeMaterialColor == "bodyColor1")
            {
                // The body slots follow the same mapping with MAINPANEL_LABEL_INDEX.BODY.
                applyColorToMaterialAndButton("bodyColor1", mainColor1_DD, selectedColor, (int)MAINPANEL_LABEL_INDEX.BODY, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor == "bodyColor2")
            {
                applyColorToMaterialAndButton("bodyColor2", mainColor2_CC, selectedColor, (int)MAINPANEL_LABEL_INDEX.BODY, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "bodyColor3")
            {
                applyColorToMaterialAndButton("bodyColor3", secondColor3_BB, selectedColor, (int)MAINPANEL_LABEL_INDEX.BODY, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "bodyColor4")
            {
                applyColorToMaterialAndButton("bodyColor4", secondColor4_AA, selectedColor, (int)MAINPANEL_LABEL_INDEX.BODY, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "bodyColor5")
            {
                applyColorToMaterialAndButton("bodyColor5", lighterColor5_FF, selectedColor, (int)MAINPANEL_LABEL_INDEX.BODY, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "bodyColor6")
            {
                applyColorToMaterialAndButton("bodyColor6", lighterColor6_EE, selectedColor, (int)MAINPANEL_LABEL_INDEX.BODY, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "bodyColor7")
            {
                applyColorToMaterialAndButton("bodyColor7", darkerColor7_99, selectedColor, (int)MAINPANEL_LABEL_INDEX.BODY, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "bodyColor8")
            {
                applyColorToMaterialAndButton("bodyColor8", darkerColor8_88, selectedColor, (int)MAINPANEL_LABEL_INDEX.BODY, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => wings
            if (bodyPartNameToChangeMaterialColor == "wingsColor1")
            {
                // Wings, tail, left leg and nose pass a stored index field instead of a
                // MAINPANEL_LABEL_INDEX value, so their panel position comes from that field at
                // run time.
                applyColorToMaterialAndButton("wingsColor1", mainColor1_DD, selectedColor, wingsIndex, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            // Every wings branch reads wingsIndex again on the frame it runs, so a new value there
            // takes effect on the next frame's call.
            if (bodyPartNameToChangeMaterialColor == "wingsColor2")
            {
                applyColorToMaterialAndButton("wingsColor2", mainColor2_CC, selectedColor, wingsIndex, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "wingsColor3")
            {
                applyColorToMaterialAndButton("wingsColor3", secondColor3_BB, selectedColor, wingsIndex, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "wingsColor4")
            {
                applyColorToMaterialAndButton("wingsColor4", secondColor4_AA, selectedColor, wingsIndex, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "wingsColor5")
            {
                applyColorToMaterialAndButton("wingsColor5", lighterColor5_FF, selectedColor, wingsIndex, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "wingsColor6")
            {
                applyColorToMaterialAndButton("wingsColor6", lighterColor6_EE, selectedColor, wingsIndex, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "wingsColor7")
            {
                applyColorToMaterialAndButton("wingsColor7", darkerColor7_99, selectedColor, wingsIndex, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "wingsColor8")
            {
                applyColorToMaterialAndButton("wingsColor8", darkerColor8_88, selectedColor, wingsIndex, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => tail
            if (bodyPartNameToChangeMaterialColor == "tailColor1")
            {
                // The tail slots take tailIndex in the same way, so their panel position follows
                // that field rather than a fixed label value.
                applyColorToMaterialAndButton("tailColor1", mainColor1_DD, selectedColor, tailIndex, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor =="tailColor2")
            {
                applyColorToMaterialAndButton("tailColor2", mainColor2_CC, selectedColor, tailIndex, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "tailColor3")
            {
                applyColorToMaterialAndButton("tailColor3", secondColor3_BB, selectedColor, tailIndex, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "tailColor4")
            {
                applyColorToMaterialAndButton("tailColor4", secondColor4_AA, selectedColor, tailIndex, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "tailColor5")
            {
                applyColorToMaterialAndButton("tailColor5", lighterColor5_FF, selectedColor, tailIndex, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "tailColor6")
            {
                applyColorToMaterialAndButton("tailColor6", lighterColor6_EE, selectedColor, tailIndex, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "tailColor7")
            {
                applyColorToMaterialAndButton("tailColor7", darkerColor7_99, selectedColor, tailIndex, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "tailColor8")
            {
                applyColorToMaterialAndButton("tailColor8", darkerColor8_88, selectedColor, tailIndex, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => legR
            if (bodyPartNameToChangeMaterialColor == "legRColor1")
            {
                // The right leg uses the fixed LEGR label index, unlike the left leg below.
                applyColorToMaterialAndButton("legRColor1", mainColor1_DD, selectedColor, (int)MAINPANEL_LABEL_INDEX.LEGR, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor == "legRColor2")
            {
                applyColorToMaterialAndButton("legRColor2", mainColor2_CC, selectedColor, (int)MAINPANEL_LABEL_INDEX.LEGR, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "legRColor3")
            {
                applyColorToMaterialAndButton("legRColor3", secondColor3_BB, selectedColor, (int)MAINPANEL_LABEL_INDEX.LEGR, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "legRColor4")
            {
                applyColorToMaterialAndButton("legRColor4", secondColor4_AA, selectedColor, (int)MAINPANEL_LABEL_INDEX.LEGR, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "legRColor5")
            {
                applyColorToMaterialAndButton("legRColor5", lighterColor5_FF, selectedColor, (int)MAINPANEL_LABEL_INDEX.LEGR, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "legRColor6")
            {
                applyColorToMaterialAndButton("legRColor6", lighterColor6_EE, selectedColor, (int)MAINPANEL_LABEL_INDEX.LEGR, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "legRColor7")
            {
                applyColorToMaterialAndButton("legRColor7", darkerColor7_99, selectedColor, (int)MAINPANEL_LABEL_INDEX.LEGR, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "legRColor8")
            {
                applyColorToMaterialAndButton("legRColor8", darkerColor8_88, selectedColor, (int)MAINPANEL_LABEL_INDEX.LEGR, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => legL
            if (bodyPartNameToChangeMaterialColor == "legLColor1")
            {
                // The left leg takes legLIndex, so the panel used for its colour buttons can
                // differ from the right leg's fixed one.
                applyColorToMaterialAndButton("legLColor1", mainColor1_DD, selectedColor, legLIndex, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor == "legLColor2")
            {
                applyColorToMaterialAndButton("legLColor2", mainColor2_CC, selectedColor, legLIndex, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "legLColor3")
            {
                applyColorToMaterialAndButton("legLColor3", secondColor3_BB, selectedColor, legLIndex, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "legLColor4")
            {
                applyColorToMaterialAndButton("legLColor4", secondColor4_AA, selectedColor, legLIndex, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "legLColor5")
            {
                applyColorToMaterialAndButton("legLColor5", lighterColor5_FF, selectedColor, legLIndex, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "legLColor6")
            {
                applyColorToMaterialAndButton("legLColor6", lighterColor6_EE, selectedColor, legLIndex, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "legLColor7")
            {
                applyColorToMaterialAndButton("legLColor7", darkerColor7_99, selectedColor, legLIndex, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "legLColor8")
            {
                applyColorToMaterialAndButton("legLColor8", darkerColor8_88, selectedColor, legLIndex, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => ears
            if (bodyPartNameToChangeMaterialColor == "earsColor1")
            {
                // The ears slots use the fixed MAINPANEL_LABEL_INDEX.EARS value.
                applyColorToMaterialAndButton("earsColor1", mainColor1_DD, selectedColor, (int)MAINPANEL_LABEL_INDEX.EARS, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor == "earsColor2")
            {
                applyColorToMaterialAndButton("earsColor2", mainColor2_CC, selectedColor, (int)MAINPANEL_LABEL_INDEX.EARS, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "earsColor3")
            {
                applyColorToMaterialAndButton("earsColor3", secondColor3_BB, selectedColor, (int)MAINPANEL_LABEL_INDEX.EARS, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "earsColor4")
            {
                applyColorToMaterialAndButton("earsColor4", secondColor4_AA, selectedColor, (int)MAINPANEL_LABEL_INDEX.EARS, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "earsColor5")
            {
                applyColorToMaterialAndButton("earsColor5", lighterColor5_FF, selectedColor, (int)MAINPANEL_LABEL_INDEX.EARS, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "earsColor6")
            {
                applyColorToMaterialAndButton("earsColor6", lighterColor6_EE, selectedColor, (int)MAINPANEL_LABEL_INDEX.EARS, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "earsColor7")
            {
                applyColorToMaterialAndButton("earsColor7", darkerColor7_99, selectedColor, (int)MAINPANEL_LABEL_INDEX.EARS, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "earsColor8")
            {
                applyColorToMaterialAndButton("earsColor8", darkerColor8_88, selectedColor, (int)MAINPANEL_LABEL_INDEX.EARS, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => nose
            if (bodyPartNameToChangeMaterialColor == "noseColor1")
            {
                // The nose slots take noseIndex, the last of the four parts whose panel position
                // comes from a field.
                applyColorToMaterialAndButton("noseColor1", mainColor1_DD, selectedColor, noseIndex, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor == "noseColor2")
            {
                applyColorToMaterialAndButton("noseColor2", mainColor2_CC, selectedColor, noseIndex, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "noseColor3")
            {
                applyColorToMaterialAndButton("noseColor3", secondColor3_BB, selectedColor, noseIndex, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "noseColor4")
            {
                applyColorToMaterialAndButton("noseColor4", secondColor4_AA, selectedColor, noseIndex, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "noseColor5")
            {
                applyColorToMaterialAndButton("noseColor5", lighterColor5_FF, selectedColor, noseIndex, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "noseColor6")
            {
                applyColorToMaterialAndButton("noseColor6", lighterColor6_EE, selectedColor, noseIndex, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "noseColor7")
            {
                applyColorToMaterialAndButton("noseColor7", darkerColor7_99, selectedColor, noseIndex, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "noseColor8")
            {
                applyColorToMaterialAndButton("noseColor8", darkerColor8_88, selectedColor, noseIndex, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }
            // body part => handl
            if (bodyPartNameToChangeMaterialColor == "handLColor1")
            {
                // The left-hand slots use the fixed HANDL label index.
                applyColorToMaterialAndButton("handLColor1", mainColor1_DD, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDL, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor == "handLColor2")
            {
                applyColorToMaterialAndButton("handLColor2", mainColor2_CC, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDL, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "handLColor3")
            {
                applyColorToMaterialAndButton("handLColor3", secondColor3_BB, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDL, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "handLColor4")
            {
                applyColorToMaterialAndButton("handLColor4", secondColor4_AA, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDL, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "handLColor5")
            {
                applyColorToMaterialAndButton("handLColor5", lighterColor5_FF, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDL, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "handLColor6")
            {
                applyColorToMaterialAndButton("handLColor6", lighterColor6_EE, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDL, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "handLColor7")
            {
                applyColorToMaterialAndButton("handLColor7", darkerColor7_99, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDL, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "handLColor8")
            {
                applyColorToMaterialAndButton("handLColor8", darkerColor8_88, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDL, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }

            // body part => handR
            if (bodyPartNameToChangeMaterialColor == "handRColor1")
            {
                // The right-hand slots use the fixed HANDR label index. These are the last part
                // branches, and no part branch matches a background slot name.
                applyColorToMaterialAndButton("handRColor1", mainColor1_DD, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDR, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
            }
            if (bodyPartNameToChangeMaterialColor == "handRColor2")
            {
                applyColorToMaterialAndButton("handRColor2", mainColor2_CC, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDR, (int)BODYPART_COLOR_INDEX.MAINCOLOR2_CC);
            }
            if (bodyPartNameToChangeMaterialColor == "handRColor3")
            {
                applyColorToMaterialAndButton("handRColor3", secondColor3_BB, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDR, (int)BODYPART_COLOR_INDEX.SECONDCOLOR3_BB);
            }
            if (bodyPartNameToChangeMaterialColor == "handRColor4")
            {
                applyColorToMaterialAndButton("handRColor4", secondColor4_AA, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDR, (int)BODYPART_COLOR_INDEX.SECONDCOLOR4_AA);
            }
            if (bodyPartNameToChangeMaterialColor == "handRColor5")
            {
                applyColorToMaterialAndButton("handRColor5", lighterColor5_FF, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDR, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR5_FF);
            }
            if (bodyPartNameToChangeMaterialColor == "handRColor6")
            {
                applyColorToMaterialAndButton("handRColor6", lighterColor6_EE, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDR, (int)BODYPART_COLOR_INDEX.LIGHTERCOLOR6_EE);
            }
            if (bodyPartNameToChangeMaterialColor == "handRColor7")
            {
                applyColorToMaterialAndButton("handRColor7", darkerColor7_99, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDR, (int)BODYPART_COLOR_INDEX.DARKERCOLOR7_99);
            }
            if (bodyPartNameToChangeMaterialColor == "handRColor8")
            {
                applyColorToMaterialAndButton("handRColor8", darkerColor8_88, selectedColor, (int)MAINPANEL_LABEL_INDEX.HANDR, (int)BODYPART_COLOR_INDEX.DARKERCOLOR8_88);
            }

            //back ground
            if (background.sprite == backgrounds[0] || background.sprite == backgrounds[1])
            {
                // The background colour is applied only while the background shows backgrounds[0]
                // or backgrounds[1]. With any other sprite, such as backgrounds[2], a
                // backgroundColor1 pick changes nothing and stores nothing. No background slot
                // other than backgroundColor1 is handled here, so backgroundColor2 to
                // backgroundColor8 match nothing in this block.
                if (bodyPartNameToChangeMaterialColor == "backgroundColor1")
                {
                    // One pick sets two shader colours. The first is the chosen colour and the
                    // second is a lighter shade of it.
                    background.material.SetColor(mainColor1_DD, selectedColor);

                   // The second colour adds 0.1 to each channel and is not clamped here. For
                   // example, (0.5, 0.2, 0.95) becomes (0.6, 0.3, 1.05). The three-argument Color
                   // constructor sets alpha to 1, so any transparency in selectedColor is dropped
                   // for this shade.
                   background.material.SetColor(mainColor2_CC, new Color(selectedColor.r + 0.1F, selectedColor.g + 0.1f, selectedColor.b + 0.1f));

                   // Only the first colour button of the background is updated. The lighter shade
                   // has no button of its own.
                   setColorOnChildButton(backgroundIndex, (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD, selectedColor);

                   // These keys store the background choice so it can be restored later. They
                   // record the slot name, the shader colour name, the colour as RGBA hex, and the
                   // button index.
                   PlayerPrefs.SetString("backgroundColor1", "backgroundColor1");
                   PlayerPrefs.SetString("backgroundColor1shaderColorCode", mainColor1_DD);
                   // ToHtmlStringRGBA writes eight hex digits with no leading '#'. For example,
                   // opaque red is stored as "FF0000FF".
                   PlayerPrefs.SetString("backgroundColor1Color", ColorUtility.ToHtmlStringRGBA(selectedColor));
                   // The button index is stored as the enum member's integer value, so the stored
                   // number follows the member's position in BODYPART_COLOR_INDEX, not its name.
                   // These four keys are written again on every frame while the background slot
                   // stays selected.
                   PlayerPrefs.SetInt("backgroundColor1Button", (int)BODYPART_COLOR_INDEX.MAINCOLOR1_DD);
                }
            }
        }

        // currentAnim selects the trigger for the animation preview: 0 stop, 1 idle, 2 run, 3
        // jump, 4 fall, 5 attack, 6 dead, 7 block. Any other value sets no trigger. The trigger is
        // set again on every frame.
        if (currentAnim == 0)
        {
            // Every object in bodyParts must carry an Animator, because GetComponent is used
            // without a null check.
            foreach (GameObject gameObj in bodyParts)
            {
                // When the parts and outlines hold 14 objects each, as the scene builds them, each
                // frame sets 28 triggers for the chosen animation.
                gameObj.GetComponent<Animator>().SetTrigger("stop");
            }

            // The outline objects get the same trigger on the same frame as the parts, so both
            // layers play the same animation.
            foreach (GameObject gameObj in outlineColorBodyParts)
            {
                // An empty outline array would simply skip this loop, while the parts above still
                // get their trigger.
                gameObj.GetComponent<Animator>().SetTrigger("stop");
            }
        }
        else if (currentAnim == 1)
        {
            // The same rule applies to each animation below. The parts and their outlines always
            // receive the same trigger, so any new animation must be added to both loops.
            foreach (GameObject gameObj in bodyParts)
            {
                // Changing currentAnim switches the trigger name sent from the next frame on,
                // because the branch is chosen again on every call.
                gameObj.GetComponent<Animator>().SetTrigger("idle");
            }

            foreach (GameObject gameObj in outlineColorBodyParts)
            {
                gameObj.GetComponent<Animator>().SetTrigger("idle");
            }
        }
        else if (currentAnim == 2)
        {
            foreach (GameObject gameObj in bodyParts)
            {
                // The run branch differs from the others only in its trigger name. The scene's
                // Show reports the last trigger set on each part, which comes from loops like this
                // one.
                gameObj.GetComponent<Animator>().SetTrigger("run");
            }

            foreach (GameObject gameObj in outlineColorBodyParts)
            {
                gameObj.GetComponent<Animator>().SetTrigger("run");
            }
        }
        else if (currentAnim == 3)
        {
            foreach (GameObject gameObj in bodyParts)
            {
                // The jump trigger goes to parts first and outlines second, in the same frame.
                gameObj.GetComponent<Animator>().SetTrigger("jump");
            }

            foreach (GameObject gameObj in outlineColorBodyParts)
            {
                gameObj.GetComponent<Animator>().SetTrigger("jump");
            }
        }
        else if (currentAnim == 4)
        {
            foreach (GameObject gameObj in bodyParts)
            {
                // The fall trigger follows the same pattern.
                gameObj.GetComponent<Animator>().SetTrigger("fall");
            }

            foreach (GameObject gameObj in outlineColorBodyParts)
            {
                gameObj.GetComponent<Animator>().SetTrigger("fall");
            }
        }
        else if (currentAnim == 5)
        {
            foreach (GameObject gameObj in bodyParts)
            {
                // The attack trigger follows the same pattern.
                gameObj.GetComponent<Animator>().SetTrigger("attack");
            }

            foreach (GameObject gameObj in outlineColorBodyParts)
            {
                gameObj.GetComponent<Animator>().SetTrigger("attack");
            }
        }
        else if (currentAnim == 6)
        {
            foreach (GameObject gameObj in bodyParts)
            {
                // The dead trigger follows the same pattern.
                gameObj.GetComponent<Animator>().SetTrigger("dead");
            }

            foreach (GameObject gameObj in outlineColorBodyParts)
            {
                gameObj.GetComponent<Animator>().SetTrigger("dead");
            }
        }
        else if (currentAnim == 7)
        {
            foreach (GameObject gameObj in bodyParts)
            {
                // Block, at value 7, is the last case. A currentAnim of 8 or more, or below 0,
                // sets no trigger, so the parts keep whatever was last set.
                gameObj.GetComponent<Animator>().SetTrigger("block");
            }

            foreach (GameObject gameObj in outlineColorBodyParts)
            {
                gameObj.GetComponent<Animator>().SetTrigger("block");
            }
        }
    }
}
