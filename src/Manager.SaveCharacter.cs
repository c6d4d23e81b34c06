/*
 * Part of Manager that applies layer edits in the character customizer and saves the current
 * customized character as one record in saveLoadCustomCharacter.characterPropertiesList.
 * ChangeLayerOrder copies a typed sorting order onto one part's SpriteRenderer and stores it in
 * PlayerPrefs. SaveCustomizedCharacter builds a '|'-separated record and saves the list. The
 * record holds the part choices and colors from PlayerPrefs, the world positions from the part
 * transforms and the layer texts from the input fields. A name clash stops the save and shows a
 * confirmation panel, and ConfirmOverwriteCustomCharacterSave sets the overwrite flag and runs the
 * save again. On the preset tab, EnableButtonClickEvent then adds any missing load/delete buttons
 * and orders the button list by name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;
using System.Text;
using UnityEngine.Events;



public partial class Manager : MonoBehaviour
{
    /// <summary>
    /// Maps a part name to its layer input field, its slot in bodyParts and the PlayerPrefs key
    /// "&lt;part&gt;Layer". At most one branch matches a call, and an unknown name or an empty
    /// input changes nothing. For example, "hat" with hatLayer.text "5" sets the hat renderer's
    /// sortingOrder to 5 and stores 5 under "hatLayer". int.Parse throws FormatException on text
    /// that is not an integer. Because the renderer line parses first, such input leaves both the
    /// renderer and PlayerPrefs unchanged.
    /// </summary>
    public void ChangeLayerOrder(string bodyPartLayer)
    {
        // Each part's slot in bodyParts is its slot constant, so reordering bodyParts means
        // updating those constants.
        if (bodyPartLayer == "hat" && hatLayer.text != "")
        {
            bodyParts[hatIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(hatLayer.text);
            // The text is parsed again here rather than reusing the value from the line above, so
            // both lines must read the same field.
            PlayerPrefs.SetInt("hatLayer", int.Parse(hatLayer.text));
        }
        if (bodyPartLayer == "hair" && hairLayer.text != "")
        {
            bodyParts[hairIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(hairLayer.text);
            PlayerPrefs.SetInt("hairLayer", int.Parse(hairLayer.text));
        }
        if (bodyPartLayer == "eyes" && eyesLayer.text != "")
        {
            bodyParts[eyesIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(eyesLayer.text);
            PlayerPrefs.SetInt("eyesLayer", int.Parse(eyesLayer.text));
        }
        if (bodyPartLayer == "mouth" && mouthLayer.text != "")
        {
            bodyParts[mouthIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(mouthLayer.text);
            PlayerPrefs.SetInt("mouthLayer", int.Parse(mouthLayer.text));
        }
        if (bodyPartLayer == "head" && headLayer.text != "")
        {
            bodyParts[headIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(headLayer.text);
            PlayerPrefs.SetInt("headLayer", int.Parse(headLayer.text));
        }
        if (bodyPartLayer == "body" && bodyLayer.text != "")
        {
            bodyParts[bodyIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(bodyLayer.text);
            PlayerPrefs.SetInt("bodyLayer", int.Parse(bodyLayer.text));
        }
        if (bodyPartLayer == "wings" && wingsLayerInput.text != "")
        {
            // The field read here is wingsLayerInput, but the key keeps the "<part>Layer" pattern;
            // tail, handL and handR follow the same split between field name and key.
            bodyParts[wingsIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(wingsLayerInput.text);
            PlayerPrefs.SetInt("wingsLayer", int.Parse(wingsLayerInput.text));
        }
        if (bodyPartLayer == "tail" && tailLayerInput.text != "")
        {
            bodyParts[tailIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(tailLayerInput.text);
            PlayerPrefs.SetInt("tailLayer", int.Parse(tailLayerInput.text));
        }
        if (bodyPartLayer == "legR" && legRLayer.text != "")
        {
            bodyParts[legRIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(legRLayer.text);
            PlayerPrefs.SetInt("legRLayer", int.Parse(legRLayer.text));
        }
        if (bodyPartLayer == "legL" && legLLayer.text != "")
        {
            bodyParts[legLIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(legLLayer.text);
            PlayerPrefs.SetInt("legLLayer", int.Parse(legLLayer.text));
        }
        if (bodyPartLayer == "ears" && earsLayer.text != "")
        {
            bodyParts[earsIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(earsLayer.text);
            PlayerPrefs.SetInt("earsLayer", int.Parse(earsLayer.text));
        }
        if (bodyPartLayer == "nose" && noseLayer.text != "")
        {
            bodyParts[noseIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(noseLayer.text);
            PlayerPrefs.SetInt("noseLayer", int.Parse(noseLayer.text));
        }
        if (bodyPartLayer == "handL" && handLLayerInput.text != "")
        {
            bodyParts[handLIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(handLLayerInput.text);
            PlayerPrefs.SetInt("handLLayer", int.Parse(handLLayerInput.text));
        }
        if (bodyPartLayer == "handR" && handRLayerInput.text != "")
        {
            bodyParts[handRIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(handRLayerInput.text);
            PlayerPrefs.SetInt("handRLayer", int.Parse(handRLayerInput.text));
        }
    }
    /// <summary>
    /// Either stops at a name clash or appends a fresh record and saves the list, removing the
    /// older record with the same name first when overwriting.
    /// </summary>
    public void SaveCustomizedCharacter()
    {
        // Load is called before reading characterPropertiesList so the name check and the append
        // below work on the list as loaded now.
        saveLoadCustomCharacter.Load();
        string textSeparator = "|";
        // Trimming and removing '|' keeps the name from adding fields to the record, so " Hero|X "
        // becomes "HeroX".
        string cleanUpName = customCharacterNameInputfield.text.Trim().Replace(textSeparator, "");
        List<string> existentSaveNames = new List<string>();
        foreach (string str in saveLoadCustomCharacter.characterPropertiesList)
        {
            // char.Parse turns the one-character separator into the char Split needs, and field 0
            // of every record is its name.
            string[] splittedValues = str.Split(char.Parse(textSeparator));
            existentSaveNames.Add(splittedValues[0]);
        }
        // On a clash with the flag still false, nothing is changed except that the confirmation
        // panel is shown; ConfirmOverwriteCustomCharacterSave re-enters with the flag set.
        if (existentSaveNames.Contains(cleanUpName) && !canOverwriteCustomCharacterSave)
        {
            Debug.Log(cleanUpName + " já existe!");
            overwriteConfirmationCustomCharacterPanel.SetActive(true);
            return;
        }
        // The flag is cleared as soon as it has been used, so it covers only this one save and the
        // next clash asks again.
        canOverwriteCustomCharacterSave = false;
        overwriteConfirmationCustomCharacterPanel.SetActive(false);
        saveCustomCharacterMainPanel.SetActive(false);
        string oldSave = "";
        // The Contains test is a quick filter, and the field-0 comparison rules out other names.
        // For example, "BigHero|..." contains "Hero|" but its field 0 is "BigHero". If several
        // records match, the last one in the list wins.
        for (int i = 0; i < saveLoadCustomCharacter.characterPropertiesList.Count; i++)
        {
            if (saveLoadCustomCharacter.characterPropertiesList[i].Contains(cleanUpName + textSeparator)
                && saveLoadCustomCharacter.characterPropertiesList[i].Split(char.Parse(textSeparator))[0] == cleanUpName)
            {
                oldSave = saveLoadCustomCharacter.characterPropertiesList[i];
            }
        }
        // oldSave stays empty for a new name, so a first save deletes nothing.
        if (oldSave != "")
        {
            DeleteCustomizedCharacter(oldSave);
        }
        // The cleaned name, not the raw input, goes into the export name field.
        extporCharacterNameInputfield.text = cleanUpName;
        // The layout has index 0 as the name, 1-14 as part choices, 15-42 as x,y world positions,
        // 43-56 as layer texts and 57-168 as eight colors per part, giving 169 fields in all.
        // Parts always follow the order hat, hair, eyes, mouth, head, body, wings, tail, legR,
        // legL, ears, nose, handL, handR, with no trailing '|'. Anything that reads the record
        // must use these same indices. A missing PlayerPrefs key gives an empty string, so the
        // field count stays fixed.
        saveLoadCustomCharacter.characterPropertiesList.Add(cleanUpName + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_HAT_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_HAIR_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_EYES_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_MOUTH_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_HEAD_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_BODY_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_WINGS_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_TAIL_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_LEGR_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_LEGL_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_EARS_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_NOSE_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_HANDL_PART) + textSeparator
        + PlayerPrefs.GetString(PLAYERPREFS_KEY_HANDR_PART) + textSeparator

        + hatTransform.position.x.ToString() + textSeparator + hatTransform.position.y.ToString() + textSeparator
        + hairTransform.position.x.ToString() + textSeparator + hairTransform.position.y.ToString() + textSeparator
        + eyesTransform.position.x.ToString() + textSeparator + eyesTransform.position.y.ToString() + textSeparator
        + mouthTransform.position.x.ToString() + textSeparator + mouthTransform.position.y.ToString() + textSeparator
        + headTransform.position.x.ToString() + textSeparator + headTransform.position.y.ToString() + textSeparator
        + bodyTransform.position.x.ToString() + textSeparator + bodyTransform.position.y.ToString() + textSeparator
        + wingsTransform.position.x.ToString() + textSeparator + wingsTransform.position.y.ToString() + textSeparator
        + tailTransform.position.x.ToString() + textSeparator + tailTransform.position.y.ToString() + textSeparator
        + legRTransform.position.x.ToString() + textSeparator + legRTransform.position.y.ToString() + textSeparator
        + legLTransform.position.x.ToString() + textSeparator + legLTransform.position.y.ToString() + textSeparator
        + earsTransform.position.x.ToString() + textSeparator + earsTransform.position.y.ToString() + textSeparator
        + noseTransform.position.x.ToString() + textSeparator + noseTransform.position.y.ToString() + textSeparator
        + handLTransform.position.x.ToString() + textSeparator + handLTransform.position.y.ToString() + textSeparator
        + handRTransform.position.x.ToString() + textSeparator + handRTransform.position.y.ToString() + textSeparator

        + hatLayer.text + textSeparator
        + hairLayer.text + textSeparator
        + eyesLayer.text + textSeparator
        + mouthLayer.text + textSeparator
        + headLayer.text + textSeparator
        + bodyLayer.text + textSeparator
        + wingsLayerInput.text + textSeparator
        + tailLayerInput.text + textSeparator
        + legRLayer.text + textSeparator
        + legLLayer.text + textSeparator
        + earsLayer.text + textSeparator
        + noseLayer.text + textSeparator
        + handLLayerInput.text + textSeparator
        + handRLayerInput.text + textSeparator

        //hat
        + PlayerPrefs.GetString("hatColor1Color") + textSeparator
        + PlayerPrefs.GetString("hatColor2Color") + textSeparator
        + PlayerPrefs.GetString("hatColor3Color") + textSeparator
        + PlayerPrefs.GetString("hatColor4Color") + textSeparator
        + PlayerPrefs.GetString("hatColor5Color") + textSeparator
        + PlayerPrefs.GetString("hatColor6Color") + textSeparator
        + PlayerPrefs.GetString("hatColor7Color") + textSeparator
        + PlayerPrefs.GetString("hatColor8Color") + textSeparator
        //hair
        + PlayerPrefs.GetString("hairColor1Color") + textSeparator
        + PlayerPrefs.GetString("hairColor2Color") + textSeparator
        + PlayerPrefs.GetString("hairColor3Color") + textSeparator
        + PlayerPrefs.GetString("hairColor4Color") + textSeparator
        + PlayerPrefs.GetString("hairColor5Color") + textSeparator
        + PlayerPrefs.GetString("hairColor6Color") + textSeparator
        + PlayerPrefs.GetString("hairColor7Color") + textSeparator
        + PlayerPrefs.GetString("hairColor8Color") + textSeparator
        //eyes
        + PlayerPrefs.GetString("eyesColor1Color") + textSeparator
        + PlayerPrefs.GetString("eyesColor2Color") + textSeparator
        + PlayerPrefs.GetString("eyesColor3Color") + textSeparator
        + PlayerPrefs.GetString("eyesColor4Color") + textSeparator
        + PlayerPrefs.GetString("eyesColor5Color") + textSeparator
        + PlayerPrefs.GetString("eyesColor6Color") + textSeparator
        + PlayerPrefs.GetString("eyesColor7Color") + textSeparator
        + PlayerPrefs.GetString("eyesColor8Color") + textSeparator
        //mouth
        + PlayerPrefs.GetString("mouthColor1Color") + textSeparator
        + PlayerPrefs.GetString("mouthColor2Color") + textSeparator
        + PlayerPrefs.GetString("mouthColor3Color") + textSeparator
        + PlayerPrefs.GetString("mouthColor4Color") + textSeparator
        + PlayerPrefs.GetString("mouthColor5Color") + textSeparator
        + PlayerPrefs.GetString("mouthColor6Color") + textSeparator
        + PlayerPrefs.GetString("mouthColor7Color") + textSeparator
        + PlayerPrefs.GetString("mouthColor8Color") + textSeparator
        //head
        + PlayerPrefs.GetString("headColor1Color") + textSeparator
        + PlayerPrefs.GetString("headColor2Color") + textSeparator
        + PlayerPrefs.GetString("headColor3Color") + textSeparator
        + PlayerPrefs.GetString("headColor4Color") + textSeparator
        + PlayerPrefs.GetString("headColor5Color") + textSeparator
        + PlayerPrefs.GetString("headColor6Color") + textSeparator
        + PlayerPrefs.GetString("headColor7Color") + textSeparator
        + PlayerPrefs.GetString("headColor8Color") + textSeparator
        //body
        + PlayerPrefs.GetString("bodyColor1Color") + textSeparator
        + PlayerPrefs.GetString("bodyColor2Color") + textSeparator
        + PlayerPrefs.GetString("bodyColor3Color") + textSeparator
        + PlayerPrefs.GetString("bodyColor4Color") + textSeparator
        + PlayerPrefs.GetString("bodyColor5Color") + textSeparator
        + PlayerPrefs.GetString("bodyColor6Color") + textSeparator
        + PlayerPrefs.GetString("bodyColor7Color") + textSeparator
        + PlayerPrefs.GetString("bodyColor8Color") + textSeparator
        //wings
        + PlayerPrefs.GetString("wingsColor1Color") + textSeparator
        + PlayerPrefs.GetString("wingsColor2Color") + textSeparator
        + PlayerPrefs.GetString("wingsColor3Color") + textSeparator
        + PlayerPrefs.GetString("wingsColor4Color") + textSeparator
        + PlayerPrefs.GetString("wingsColor5Color") + textSeparator
        + PlayerPrefs.GetString("wingsColor6Color") + textSeparator
        + PlayerPrefs.GetString("wingsColor7Color") + textSeparator
        + PlayerPrefs.GetString("wingsColor8Color") + textSeparator
        //tail
        + PlayerPrefs.GetString("tailColor1Color") + textSeparator
        + PlayerPrefs.GetString("tailColor2Color") + textSeparator
        + PlayerPrefs.GetString("tailColor3Color") + textSeparator
        + PlayerPrefs.GetString("tailColor4Color") + textSeparator
        + PlayerPrefs.GetString("tailColor5Color") + textSeparator
        + PlayerPrefs.GetString("tailColor6Color") + textSeparator
        + PlayerPrefs.GetString("tailColor7Color") + textSeparator
        + PlayerPrefs.GetString("tailColor8Color") + textSeparator
        //legR
        + PlayerPrefs.GetString("legRColor1Color") + textSeparator
        + PlayerPrefs.GetString("legRColor2Color") + textSeparator
        + PlayerPrefs.GetString("legRColor3Color") + textSeparator
        + PlayerPrefs.GetString("legRColor4Color") + textSeparator
        + PlayerPrefs.GetString("legRColor5Color") + textSeparator
        + PlayerPrefs.GetString("legRColor6Color") + textSeparator
        + PlayerPrefs.GetString("legRColor7Color") + textSeparator
        + PlayerPrefs.GetString("legRColor8Color") + textSeparator
        //legL
        + PlayerPrefs.GetString("legLColor1Color") + textSeparator
        + PlayerPrefs.GetString("legLColor2Color") + textSeparator
        + PlayerPrefs.GetString("legLColor3Color") + textSeparator
        + PlayerPrefs.GetString("legLColor4Color") + textSeparator
        + PlayerPrefs.GetString("legLColor5Color") + textSeparator
        + PlayerPrefs.GetString("legLColor6Color") + textSeparator
        + PlayerPrefs.GetString("legLColor7Color") + textSeparator
        + PlayerPrefs.GetString("legLColor8Color") + textSeparator
        //ears
        + PlayerPrefs.GetString("earsColor1Color") + textSeparator
        + PlayerPrefs.GetString("earsColor2Color") + textSeparator
        + PlayerPrefs.GetString("earsColor3Color") + textSeparator
        + PlayerPrefs.GetString("earsColor4Color") + textSeparator
        + PlayerPrefs.GetString("earsColor5Color") + textSeparator
        + PlayerPrefs.GetString("earsColor6Color") + textSeparator
        + PlayerPrefs.GetString("earsColor7Color") + textSeparator
        + PlayerPrefs.GetString("earsColor8Color") + textSeparator
        //nose
        + PlayerPrefs.GetString("noseColor1Color") + textSeparator
        + PlayerPrefs.GetString("noseColor2Color") + textSeparator
        + PlayerPrefs.GetString("noseColor3Color") + textSeparator
        + PlayerPrefs.GetString("noseColor4Color") + textSeparator
        + PlayerPrefs.GetString("noseColor5Color") + textSeparator
        + PlayerPrefs.GetString("noseColor6Color") + textSeparator
        + PlayerPrefs.GetString("noseColor7Color") + textSeparator
        + PlayerPrefs.GetString("noseColor8Color") + textSeparator
        //handL
        + PlayerPrefs.GetString("handLColor1Color") + textSeparator
        + PlayerPrefs.GetString("handLColor2Color") + textSeparator
        + PlayerPrefs.GetString("handLColor3Color") + textSeparator
        + PlayerPrefs.GetString("handLColor4Color") + textSeparator
        + PlayerPrefs.GetString("handLColor5Color") + textSeparator
        + PlayerPrefs.GetString("handLColor6Color") + textSeparator
        + PlayerPrefs.GetString("handLColor7Color") + textSeparator
        + PlayerPrefs.GetString("handLColor8Color") + textSeparator
        //handR
        + PlayerPrefs.GetString("handRColor1Color") + textSeparator
        + PlayerPrefs.GetString("handRColor2Color") + textSeparator
        + PlayerPrefs.GetString("handRColor3Color") + textSeparator
        + PlayerPrefs.GetString("handRColor4Color") + textSeparator
        + PlayerPrefs.GetString("handRColor5Color") + textSeparator
        + PlayerPrefs.GetString("handRColor6Color") + textSeparator
        + PlayerPrefs.GetString("handRColor7Color") + textSeparator
        + PlayerPrefs.GetString("handRColor8Color")


        );

        // The list is saved only after the append, so the print that follows reports the path for
        // the list that now holds the new record.
        saveLoadCustomCharacter.Save();
        print("Salvou personagem em: " + saveLoadCustomCharacter.path);
        // Buttons are refreshed only while the preset tab is current; on any other tab the new
        // record gets no button here.
        if (currentTab == presetCharacterIndex)
        {
            EnableButtonClickEvent();
        }
    }

    /// <summary>
    /// The flag is set before the save runs again so that the name-clash check lets this one call
    /// through. SaveCustomizedCharacter clears the flag once it has been used.
    /// </summary>
    public void ConfirmOverwriteCustomCharacterSave()
    {
        canOverwriteCustomCharacterSave = true;
        SaveCustomizedCharacter();
    }

    /// <summary>
    /// Makes sure each saved name has a button under customizedCharacterButtonParent, then orders
    /// all children of that parent by name.
    /// </summary>
    private void EnableButtonClickEvent()
    {
        saveLoadCustomCharacter.Load();
        List<string> characterProperties = new List<string>();
        // Keeps only the first record for each name, so duplicate names give one button, and that
        // button's listeners use the earliest record.
        foreach (string str in saveLoadCustomCharacter.characterPropertiesList)
        {
            string[] splittedValues = str.Split('|');
            if (!characterProperties.Exists(c => c.Split('|')[0] == splittedValues[0]))
            {
                characterProperties.Add(str);
            }

        }
        // The name is the leading field, so sorting the whole record strings orders them mainly by
        // name.
        characterProperties.Sort();
        foreach (string character in characterProperties)
        {
            string[] characterPropertyArray = character.Split('|');
            // A button is matched to its record by child name, which equals the character name. A
            // button that already exists is left as it is, along with the record its listeners
            // captured when it was created.
            Transform characterButton = customizedCharacterButtonParent.transform.Find(characterPropertyArray[0]);
            print("ENCONTROU BTN ? " + characterPropertyArray[0] + " = " + characterButton);
            if (characterButton == null)
            {
                GameObject characterButtonInstance = Instantiate(customizedCharacterButton);
                characterButtonInstance.name = characterPropertyArray[0];
                // SetParent keeps the world transform by default, so the local scale is set back
                // to 1 right after, undoing any scale the parent would otherwise impose.
                characterButtonInstance.transform.SetParent(customizedCharacterButtonParent.transform);
                characterButtonInstance.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                // GetComponentsInChildren<Transform> lists the root first and then its descendants
                // depth-first, so index 1 is the first descendant. The load Button is the first
                // Button found from there, which ties this line to the button prefab's hierarchy
                // order.
                Button buttonLoaderCharacter = characterButtonInstance.GetComponentsInChildren<Transform>()[1].GetComponentInChildren<Button>();
                buttonLoaderCharacter.GetComponentInChildren<Text>().text = characterPropertyArray[0];
                // Each foreach iteration has its own character variable, so every listener gets
                // the full record of its own row rather than the last one.
                buttonLoaderCharacter.onClick.AddListener(() => LoadCustomizedCharacterSettings(character)); // Aqui o valor atual de característica é passado para método 
                // Index 3 is the fourth Transform in the same depth-first list, and the delete
                // Button is looked up from it, so moving objects in the prefab changes which
                // buttons these indices reach.
                Button buttonDeleterCharacter = characterButtonInstance.GetComponentsInChildren<Transform>()[3].GetComponentInChildren<Button>();
                buttonDeleterCharacter.onClick.AddListener(() => DeleteCustomizedCharacter(character));
                print("CRIOU BTN: " + characterPropertyArray[0]);
            }
        }
        // The children are copied into an array first, because calling SetSiblingIndex while
        // walking GetChild would change the order being read.
        Transform parent = customizedCharacterButtonParent.transform;
        int count = parent.childCount;
        Transform[] children = new Transform[count];
        for (int i = 0; i < count; i++)
        {
            children[i] = parent.GetChild(i);
        }
        // string.Compare sorts by name in culture order. Assigning sibling indices 0 to count-1 in
        // that order then rebuilds the UI order, so children C, A, B end up as A, B, C.
        System.Array.Sort(children, (a, b) => string.Compare(a.name, b.name));
        for (int i = 0; i < count; i++)
        {
            children[i].SetSiblingIndex(i);
        }
    }

}
