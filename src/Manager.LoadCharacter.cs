/*
 * Restores a saved custom character from one '|'-separated record and deletes saved characters, as
 * part of the Manager MonoBehaviour. LoadCustomizedCharacterSettings reads the record by fixed
 * position and pushes each value into scene objects and UI fields. The record holds a name,
 * fourteen part selections, fourteen x/y position pairs, fourteen sorting layers, and eight colors
 * for each of fourteen parts. DeleteCustomizedCharacter uses the record's first field to find and
 * destroy the matching button, drops the record from saveLoadCustomCharacter's list and saves,
 * then refreshes the preset tab after a short coroutine delay. CheckBodyPartButtonColors restyles
 * a row of part buttons from a PlayerPrefs value, using the grey ColorBlock built by
 * GetCurrentBodyPartButtonColors.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SimpleFileBrowser;


public partial class Manager : MonoBehaviour 
{
    /// <summary>
    /// Applies every field of one saved record, by fixed position, to the scene and UI. The record
    /// needs at least 169 fields (indices 0 to 168), and any extra fields are ignored. A shorter
    /// record throws IndexOutOfRangeException at the first missing index, and every step before
    /// that point stays applied, so the character is left partly loaded. A null argument throws at
    /// Split.
    /// </summary>
    public void LoadCustomizedCharacterSettings(string currentCharacter)
    {
        // Splitting on '|' means a name or part value that itself contains '|' shifts every later
        // field by one. The fixed indices below would then no longer line up with their values.
        string[] currentCharacterData = currentCharacter.Split('|');

        // Field 0 is the character name. Here it only fills the name input field;
        // DeleteCustomizedCharacter uses the same field to find the character's button.
        extporCharacterNameInputfield.text = currentCharacterData[0];

        // Fields 1 to 14 are the part selections, passed on as raw strings. Their order is hat,
        // hair, eyes, face hair, head, body, left hand, right hand, legs, left leg, boots, props,
        // weapon, shield. This differs from the fourteen-part order used for positions, layers and
        // colors below, so an edit to one block must not assume the other block's order.
        ChangeHat(currentCharacterData[1]);
        ChangeHair(currentCharacterData[2]);
        ChangeEyes(currentCharacterData[3]);
        ChangeFaceHair(currentCharacterData[4]);   
        ChangeHead(currentCharacterData[5]);
        ChangeBody(currentCharacterData[6]);
        ChangeHandL(currentCharacterData[7]);  
        ChangeHandR(currentCharacterData[8]);
        ChangeLegs(currentCharacterData[9]);
        ChangeLegL(currentCharacterData[10]);
        ChangeBoots(currentCharacterData[11]);
        // ChangeProps, ChangeWeapon and ChangeShield take fields 12 to 14 and have no matching
        // position, layer or color fields in this record.
        ChangeProps(currentCharacterData[12]);
        ChangeWeapon(currentCharacterData[13]);
        ChangeShield(currentCharacterData[14]);

        //Transforms
        hatTransform.position = new Vector2(float.Parse(currentCharacterData[15]), hatTransform.position.y);
        // Fields 15 to 42 hold an x then a y per part, in the order hat, hair, eyes, mouth, head,
        // body, wings, tail, right leg, left leg, ears, nose, left hand, right hand. Part n reads
        // 15 + 2n and 16 + 2n, so the right hand (n = 13) reads 41 and 42. Each assignment goes
        // through a Vector2, so the world-space z of every transform becomes 0. float.Parse uses
        // the current culture, so the stored decimal separator must match it; non-numeric text
        // throws FormatException.
        hatTransform.position = new Vector2(hatTransform.position.x, float.Parse(currentCharacterData[16]));
        hairTransform.position = new Vector2(float.Parse(currentCharacterData[17]), hairTransform.position.y);
        hairTransform.position = new Vector2(hairTransform.position.x, float.Parse(currentCharacterData[18]));
        eyesTransform.position = new Vector2(float.Parse(currentCharacterData[19]), eyesTransform.position.y);
        eyesTransform.position = new Vector2(eyesTransform.position.x, float.Parse(currentCharacterData[20]));
        mouthTransform.position = new Vector2(float.Parse(currentCharacterData[21]), mouthTransform.position.y);
        mouthTransform.position = new Vector2(mouthTransform.position.x, float.Parse(currentCharacterData[22]));
        headTransform.position = new Vector2(float.Parse(currentCharacterData[23]), headTransform.position.y);
        headTransform.position = new Vector2(headTransform.position.x, float.Parse(currentCharacterData[24]));
        bodyTransform.position = new Vector2(float.Parse(currentCharacterData[25]), bodyTransform.position.y);
        bodyTransform.position = new Vector2(bodyTransform.position.x, float.Parse(currentCharacterData[26]));
        wingsTransform.position = new Vector2(float.Parse(currentCharacterData[27]), wingsTransform.position.y);
        wingsTransform.position = new Vector2(wingsTransform.position.x, float.Parse(currentCharacterData[28]));
        tailTransform.position = new Vector2(float.Parse(currentCharacterData[29]), tailTransform.position.y);
        tailTransform.position = new Vector2(tailTransform.position.x, float.Parse(currentCharacterData[30]));
        legRTransform.position = new Vector2(float.Parse(currentCharacterData[31]), legRTransform.position.y);
        legRTransform.position = new Vector2(legRTransform.position.x, float.Parse(currentCharacterData[32]));
        legLTransform.position = new Vector2(float.Parse(currentCharacterData[33]), legLTransform.position.y);
        legLTransform.position = new Vector2(legLTransform.position.x, float.Parse(currentCharacterData[34]));
        earsTransform.position = new Vector2(float.Parse(currentCharacterData[35]), earsTransform.position.y);
        earsTransform.position = new Vector2(earsTransform.position.x, float.Parse(currentCharacterData[36]));
        noseTransform.position = new Vector2(float.Parse(currentCharacterData[37]), noseTransform.position.y);
        noseTransform.position = new Vector2(noseTransform.position.x, float.Parse(currentCharacterData[38]));
        handLTransform.position = new Vector2(float.Parse(currentCharacterData[39]), handLTransform.position.y);
        handLTransform.position = new Vector2(handLTransform.position.x, float.Parse(currentCharacterData[40]));
        handRTransform.position = new Vector2(float.Parse(currentCharacterData[41]), handRTransform.position.y);
        handRTransform.position = new Vector2(handRTransform.position.x, float.Parse(currentCharacterData[42]));

        //Layers
        bodyParts[hatIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[43]);
        // Fields 43 to 56 are sorting orders in the same part order as the positions: part n reads
        // 43 + n, so wings (n = 6) reads 49. The number goes to the SpriteRenderer.sortingOrder of
        // the bodyParts entry chosen by that part's index field, where a higher value draws on
        // top. The raw text is then copied into the matching input so the UI shows the loaded
        // layer. int.Parse throws on non-integer text before that input is updated.
        hatLayer.text = currentCharacterData[43];
        bodyParts[hairIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[44]);
        hairLayer.text = currentCharacterData[44];
        bodyParts[eyesIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[45]);
        eyesLayer.text = currentCharacterData[45];
        bodyParts[mouthIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[46]);
        mouthLayer.text = currentCharacterData[46];
        bodyParts[headIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[47]);
        headLayer.text = currentCharacterData[47];
        bodyParts[bodyIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[48]);
        bodyLayer.text = currentCharacterData[48];
        bodyParts[wingsIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[49]);
        wingsLayerInput.text = currentCharacterData[49];
        bodyParts[tailIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[50]);
        tailLayerInput.text = currentCharacterData[50];
        bodyParts[legRIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[51]);
        legRLayer.text = currentCharacterData[51];
        bodyParts[legLIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[52]);
        legLLayer.text = currentCharacterData[52];
        bodyParts[earsIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[53]);
        earsLayer.text = currentCharacterData[53];
        bodyParts[noseIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[54]);
        noseLayer.text = currentCharacterData[54];
        bodyParts[handLIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[55]);
        handLLayerInput.text = currentCharacterData[55];
        bodyParts[handRIndex].GetComponent<SpriteRenderer>().sortingOrder = int.Parse(currentCharacterData[56]);
        handRLayerInput.text = currentCharacterData[56];

        //CORES
        Color hatColor;

        //HAT HUE COLOR
         //HAT COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[57], out hatColor);
        // Fields 57 to 168 are eight hex colors per part, in the same part order again: part n,
        // slot s reads 57 + 8n + s. Hat is n = 0, so its slots read 57 to 64. A '#' is prefixed
        // before parsing, so stored values are bare hex: FF0000 becomes #FF0000, opaque red (1, 0,
        // 0, 1), and eight hex digits would also carry alpha. The bool returned by
        // TryParseHtmlString is not used, so this call runs whether or not the text parsed.
        applyColorToMaterialAndButton("hatColor1", mainColor1_DD, hatColor, hatIndex, 0);
         //HAT COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[58], out hatColor);
        // The first argument follows part name + "Color" + (slot + 1), so slot 1 here is
        // "hatColor2". The second argument changes with the slot but is the same field for a given
        // slot across every part.
        applyColorToMaterialAndButton("hatColor2", mainColor2_CC, hatColor, hatIndex, 1);
         //HAT COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[59], out hatColor);
        applyColorToMaterialAndButton("hatColor3", secondColor3_BB, hatColor, hatIndex, 2);
         //HAT COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[60], out hatColor);
        applyColorToMaterialAndButton("hatColor4", secondColor4_AA, hatColor, hatIndex, 3);
         //HAT COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[61], out hatColor);
        applyColorToMaterialAndButton("hatColor5", lighterColor5_FF, hatColor, hatIndex, 4);
         //HAT COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[62], out hatColor);
        applyColorToMaterialAndButton("hatColor6", lighterColor6_EE, hatColor, hatIndex, 5);
         //HAT COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[63], out hatColor);
        applyColorToMaterialAndButton("hatColor7", darkerColor7_99, hatColor, hatIndex, 6);
         //HAT COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[64], out hatColor);
        applyColorToMaterialAndButton("hatColor8", darkerColor8_88, hatColor, hatIndex, 7);


        //HAIR HUE COLOR
         //HAIR COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[65], out hatColor);
        // Hair is n = 1, so its colors run from 57 + 8 = 65 to 72. One variable, hatColor, carries
        // the parsed value for every part. Each parse overwrites it just before its call, so every
        // parse must stay directly paired with the call that follows it.
        applyColorToMaterialAndButton("hairColor1", mainColor1_DD, hatColor, hairIndex, 0);
        //HAIR COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[66], out hatColor);
        applyColorToMaterialAndButton("hairColor2", mainColor2_CC, hatColor, hairIndex, 1);
        //HAIR COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[67], out hatColor);
        applyColorToMaterialAndButton("hairColor3", secondColor3_BB, hatColor, hairIndex, 2);
        //HAIR COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[68], out hatColor);
        applyColorToMaterialAndButton("hairColor4", secondColor4_AA, hatColor, hairIndex, 3);
        //HAIR COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[69], out hatColor);
        applyColorToMaterialAndButton("hairColor5", lighterColor5_FF, hatColor, hairIndex, 4);
        //HAIR COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[70], out hatColor);
        applyColorToMaterialAndButton("hairColor6", lighterColor6_EE, hatColor, hairIndex, 5);
        //HAIR COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[71], out hatColor);
        applyColorToMaterialAndButton("hairColor7", darkerColor7_99, hatColor, hairIndex, 6);
        //HAIR COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[72], out hatColor);
        applyColorToMaterialAndButton("hairColor8", darkerColor8_88, hatColor, hairIndex, 7);

        //EYES HUE COLOR
         //EYES COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[73], out hatColor);
        // Eyes, n = 2: fields 73 to 80. The part index argument switches to eyesIndex, while the
        // eight slot fields repeat in the same order as for hat and hair.
        applyColorToMaterialAndButton("eyesColor1", mainColor1_DD, hatColor, eyesIndex, 0);
         //EYES COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[74], out hatColor);
        applyColorToMaterialAndButton("eyesColor2", mainColor2_CC, hatColor, eyesIndex, 1);
         //EYES COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[75], out hatColor);
        applyColorToMaterialAndButton("eyesColor3", secondColor3_BB, hatColor, eyesIndex, 2);
         //EYES COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[76], out hatColor);
        applyColorToMaterialAndButton("eyesColor4", secondColor4_AA, hatColor, eyesIndex, 3);
         //EYES COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[77], out hatColor);
        applyColorToMaterialAndButton("eyesColor5", lighterColor5_FF, hatColor, eyesIndex, 4);
         //EYES COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[78], out hatColor);
        applyColorToMaterialAndButton("eyesColor6", lighterColor6_EE, hatColor, eyesIndex, 5);
         //EYES COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[79], out hatColor);
        applyColorToMaterialAndButton("eyesColor7", darkerColor7_99, hatColor, eyesIndex, 6);
         //EYES COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[80], out hatColor);
        applyColorToMaterialAndButton("eyesColor8", darkerColor8_88, hatColor, eyesIndex, 7); 

        //MOUTH HUE COLOR
         //MOUTH COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[81], out hatColor);
        // Mouth, n = 3: fields 57 + 24 = 81 through 88. No call among fields 1 to 14 is named for
        // the mouth, yet the mouth still gets its position, layer and colors from this record.
        applyColorToMaterialAndButton("mouthColor1", mainColor1_DD, hatColor, mouthIndex, 0);
         //MOUTH COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[82], out hatColor);
        applyColorToMaterialAndButton("mouthColor2", mainColor2_CC, hatColor, mouthIndex, 1);
         //MOUTH COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[83], out hatColor);
        applyColorToMaterialAndButton("mouthColor3", secondColor3_BB, hatColor, mouthIndex, 2);
         //MOUTH COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[84], out hatColor);
        applyColorToMaterialAndButton("mouthColor4", secondColor4_AA, hatColor, mouthIndex, 3);
         //MOUTH COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[85], out hatColor);
        applyColorToMaterialAndButton("mouthColor5", lighterColor5_FF, hatColor, mouthIndex, 4);
         //MOUTH COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[86], out hatColor);
        applyColorToMaterialAndButton("mouthColor6", lighterColor6_EE, hatColor, mouthIndex, 5);
         //MOUTH COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[87], out hatColor);
        applyColorToMaterialAndButton("mouthColor7", darkerColor7_99, hatColor, mouthIndex, 6);
         //MOUTH COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[88], out hatColor);
        applyColorToMaterialAndButton("mouthColor8", darkerColor8_88, hatColor, mouthIndex, 7); 

        //HEAD HUE COLOR
         //HEAD COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[89], out hatColor);
        // Head, n = 4: fields 89 to 96. The last slot, s = 7, gives 57 + 32 + 7 = 96 and the key
        // "headColor8".
        applyColorToMaterialAndButton("headColor1", mainColor1_DD, hatColor, headIndex, 0);
         //HEAD COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[90], out hatColor);
        applyColorToMaterialAndButton("headColor2", mainColor2_CC, hatColor, headIndex, 1);
         //HEAD COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[91], out hatColor);
        applyColorToMaterialAndButton("headColor3", secondColor3_BB, hatColor, headIndex, 2);
         //HEAD COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[92], out hatColor);
        applyColorToMaterialAndButton("headColor4", secondColor4_AA, hatColor, headIndex, 3);
         //HEAD COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[93], out hatColor);
        applyColorToMaterialAndButton("headColor5", lighterColor5_FF, hatColor, headIndex, 4);
         //HEAD COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[94], out hatColor);
        applyColorToMaterialAndButton("headColor6", lighterColor6_EE, hatColor, headIndex, 5);
         //HEAD COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[95], out hatColor);
        applyColorToMaterialAndButton("headColor7", darkerColor7_99, hatColor, headIndex, 6);
         //HEAD COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[96], out hatColor);
        applyColorToMaterialAndButton("headColor8", darkerColor8_88, hatColor, headIndex, 7); 

        //BODY HUE COLOR
         //BODY COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[97], out hatColor);
        // Body, n = 5: fields 97 to 104, with keys "bodyColor1" to "bodyColor8" and bodyIndex.
        applyColorToMaterialAndButton("bodyColor1", mainColor1_DD, hatColor, bodyIndex, 0);
         //BODY COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[98], out hatColor);
        applyColorToMaterialAndButton("bodyColor2", mainColor2_CC, hatColor, bodyIndex, 1);
         //BODY COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[99], out hatColor);
        applyColorToMaterialAndButton("bodyColor3", secondColor3_BB, hatColor, bodyIndex, 2);
         //BODY COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[100], out hatColor);
        applyColorToMaterialAndButton("bodyColor4", secondColor4_AA, hatColor, bodyIndex, 3);
         //BODY COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[101], out hatColor);
        applyColorToMaterialAndButton("bodyColor5", lighterColor5_FF, hatColor, bodyIndex, 4);
         //BODY COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[102], out hatColor);
        applyColorToMaterialAndButton("bodyColor6", lighterColor6_EE, hatColor, bodyIndex, 5);
         //BODY COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[103], out hatColor);
        applyColorToMaterialAndButton("bodyColor7", darkerColor7_99, hatColor, bodyIndex, 6);
         //BODY COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[104], out hatColor);
        applyColorToMaterialAndButton("bodyColor8", darkerColor8_88, hatColor, bodyIndex, 7); 

        //WINGS HUE COLOR
         //WINGS COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[105], out hatColor);
        // The last argument is always the slot number, 0 to 7.
        applyColorToMaterialAndButton("wingsColor1", mainColor1_DD, hatColor, wingsIndex, 0);
         //WINGS COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[106], out hatColor);
        // Wings, n = 6: fields 105 to 112, so this slot 1 reads 106. Like mouth and tail, wings
        // have no selection call in fields 1 to 14.
        applyColorToMaterialAndButton("wingsColor2", mainColor2_CC, hatColor, wingsIndex, 1);
         //Wings COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[107], out hatColor);
        applyColorToMaterialAndButton("wingsColor3", secondColor3_BB, hatColor, wingsIndex, 2);
         //WINGS COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[108], out hatColor);
        applyColorToMaterialAndButton("wingsColor4", secondColor4_AA, hatColor, wingsIndex, 3);
         //WINGS COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[109], out hatColor);
        applyColorToMaterialAndButton("wingsColor5", lighterColor5_FF, hatColor, wingsIndex, 4);
         //WINGS COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[110], out hatColor);
        applyColorToMaterialAndButton("wingsColor6", lighterColor6_EE, hatColor, wingsIndex, 5);
         //WINGS COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[111], out hatColor);
        applyColorToMaterialAndButton("wingsColor7", darkerColor7_99, hatColor, wingsIndex, 6);
         //WINGS COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[112], out hatColor);
        applyColorToMaterialAndButton("wingsColor8", darkerColor8_88, hatColor, wingsIndex, 7);

        //TAIL HUE COLOR
         //TAIL COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[113], out hatColor);
        // Tail, n = 7: fields 113 to 120, with keys "tailColor1" to "tailColor8".
        applyColorToMaterialAndButton("tailColor1", mainColor1_DD, hatColor, tailIndex, 0);
         //TAIL COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[114], out hatColor);
        applyColorToMaterialAndButton("tailColor2", mainColor2_CC, hatColor, tailIndex, 1);
         //TAIL COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[115], out hatColor);
        applyColorToMaterialAndButton("tailColor3", secondColor3_BB, hatColor, tailIndex, 2);
         //TAIL COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[116], out hatColor);
        applyColorToMaterialAndButton("tailColor4", secondColor4_AA, hatColor, tailIndex, 3);
         //TAIL COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[117], out hatColor);
        applyColorToMaterialAndButton("tailColor5", lighterColor5_FF, hatColor, tailIndex, 4);
         //TAIL COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[118], out hatColor);
        applyColorToMaterialAndButton("tailColor6", lighterColor6_EE, hatColor, tailIndex, 5);
         //TAIL COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[119], out hatColor);
        applyColorToMaterialAndButton("tailColor7", darkerColor7_99, hatColor, tailIndex, 6);
         //TAIL COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[120], out hatColor);
        applyColorToMaterialAndButton("tailColor8", darkerColor8_88, hatColor, tailIndex, 7);

        //LEG R HUE COLOR
         //RIGHT LEG COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[121], out hatColor);
        // Right leg, n = 8: fields 121 to 128. Positions, layers and colors treat the right leg as
        // its own part, while the selections have ChangeLegs and ChangeLegL but no call named for
        // the right leg.
        applyColorToMaterialAndButton("legRColor1", mainColor1_DD, hatColor, legRIndex, 0);
         //RIGHT LEG COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[122], out hatColor);
        applyColorToMaterialAndButton("legRColor2", mainColor2_CC, hatColor, legRIndex, 1);
         //RIGHT LEG COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[123], out hatColor);
        applyColorToMaterialAndButton("legRColor3", secondColor3_BB, hatColor, legRIndex, 2);
         //RIGHT LEG COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[124], out hatColor);
        applyColorToMaterialAndButton("legRColor4", secondColor4_AA, hatColor, legRIndex, 3);
         //RIGHT LEG COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[125], out hatColor);
        applyColorToMaterialAndButton("legRColor5", lighterColor5_FF, hatColor, legRIndex, 4);
         //RIGHT LEG COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[126], out hatColor);
        applyColorToMaterialAndButton("legRColor6", lighterColor6_EE, hatColor, legRIndex, 5);
         //RIGHT LEG COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[127], out hatColor);
        applyColorToMaterialAndButton("legRColor7", darkerColor7_99, hatColor, legRIndex, 6);
         //RIGHT LEG COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[128], out hatColor);
        applyColorToMaterialAndButton("legRColor8", darkerColor8_88, hatColor, legRIndex, 7);

        //LEG L HUE COLOR
         //LEFT LEG COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[129], out hatColor);
        // Left leg, n = 9: fields 129 to 136, read with legLIndex. Its selection came earlier from
        // field 10 through ChangeLegL.
        applyColorToMaterialAndButton("legLColor1", mainColor1_DD, hatColor, legLIndex, 0);
         //LEFT LEG COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[130], out hatColor);
        applyColorToMaterialAndButton("legLColor2", mainColor2_CC, hatColor, legLIndex, 1);
         //LEFT LEG COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[131], out hatColor);
        applyColorToMaterialAndButton("legLColor3", secondColor3_BB, hatColor, legLIndex, 2);
         //LEFT LEG COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[132], out hatColor);
        applyColorToMaterialAndButton("legLColor4", secondColor4_AA, hatColor, legLIndex, 3);
         //LEFT LEG COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[133], out hatColor);
        applyColorToMaterialAndButton("legLColor5", lighterColor5_FF, hatColor, legLIndex, 4);
         //LEFT LEG COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[134], out hatColor);
        applyColorToMaterialAndButton("legLColor6", lighterColor6_EE, hatColor, legLIndex, 5);
         //LEFT LEG COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[135], out hatColor);
        applyColorToMaterialAndButton("legLColor7", darkerColor7_99, hatColor, legLIndex, 6);
         //LEFT LEG COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[136], out hatColor);
        applyColorToMaterialAndButton("legLColor8", darkerColor8_88, hatColor, legLIndex, 7);

        //EARS HUE COLOR
         //EARS COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[137], out hatColor);
        // Ears, n = 10: fields 137 to 144, keys "earsColor1" to "earsColor8".
        applyColorToMaterialAndButton("earsColor1", mainColor1_DD, hatColor, earsIndex, 0);
         //EARS COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[138], out hatColor);
        applyColorToMaterialAndButton("earsColor2", mainColor2_CC, hatColor, earsIndex, 1);
         //EARS COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[139], out hatColor);
        applyColorToMaterialAndButton("earsColor3", secondColor3_BB, hatColor, earsIndex, 2);
         //EARS COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[140], out hatColor);
        applyColorToMaterialAndButton("earsColor4", secondColor4_AA, hatColor, earsIndex, 3);
         //EARS COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[141], out hatColor);
        applyColorToMaterialAndButton("earsColor5", lighterColor5_FF, hatColor, earsIndex, 4);
         //EARS COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[142], out hatColor);
        applyColorToMaterialAndButton("earsColor6", lighterColor6_EE, hatColor, earsIndex, 5);
         //EARS COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[143], out hatColor);
        applyColorToMaterialAndButton("earsColor7", darkerColor7_99, hatColor, earsIndex, 6);
         //EARS COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[144], out hatColor);
        applyColorToMaterialAndButton("earsColor8", darkerColor8_88, hatColor, earsIndex, 7);

        //NOSE HUE COLOR
         //NOSE COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[145], out hatColor);
        applyColorToMaterialAndButton("noseColor1", mainColor1_DD, hatColor, noseIndex, 0);
         //NOSE COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[146], out hatColor);
        applyColorToMaterialAndButton("noseColor2", mainColor2_CC, hatColor, noseIndex, 1);
         //NOSE COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[147], out hatColor);
        applyColorToMaterialAndButton("noseColor3", secondColor3_BB, hatColor, noseIndex, 2);
         //NOSE COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[148], out hatColor);
        applyColorToMaterialAndButton("noseColor4", secondColor4_AA, hatColor, noseIndex, 3);
         //NOSE COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[149], out hatColor);
        applyColorToMaterialAndButton("noseColor5", lighterColor5_FF, hatColor, noseIndex, 4);
         //NOSE COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[150], out hatColor);
        applyColorToMaterialAndButton("noseColor6", lighterColor6_EE, hatColor, noseIndex, 5);
         //NOSE COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[151], out hatColor);
        applyColorToMaterialAndButton("noseColor7", darkerColor7_99, hatColor, noseIndex, 6);
         //NOSE COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[152], out hatColor);
        applyColorToMaterialAndButton("noseColor8", darkerColor8_88, hatColor, noseIndex, 7); 

        //HAND L HUE COLOR
         //LEFT HAND COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[153], out hatColor);
        // Left hand, n = 12: fields 153 to 160. Its selection came earlier from field 7 through
        // ChangeHandL.
        applyColorToMaterialAndButton("handLColor1", mainColor1_DD, hatColor, handLIndex, 0);
         //LEFT HAND COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[154], out hatColor);
        applyColorToMaterialAndButton("handLColor2", mainColor2_CC, hatColor, handLIndex, 1);
         //LEFT HAND COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[155], out hatColor);
        applyColorToMaterialAndButton("handLColor3", secondColor3_BB, hatColor, handLIndex, 2);
         //LEFT HAND COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[156], out hatColor);
        applyColorToMaterialAndButton("handLColor4", secondColor4_AA, hatColor, handLIndex, 3);
         //LEFT HAND COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[157], out hatColor);
        applyColorToMaterialAndButton("handLColor5", lighterColor5_FF, hatColor, handLIndex, 4);
         //LEFT HAND COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[158], out hatColor);
        applyColorToMaterialAndButton("handLColor6", lighterColor6_EE, hatColor, handLIndex, 5);
         //LEFT HAND COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[159], out hatColor);
        applyColorToMaterialAndButton("handLColor7", darkerColor7_99, hatColor, handLIndex, 6);
         //LEFT HAND COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[160], out hatColor);
        applyColorToMaterialAndButton("handLColor8", darkerColor8_88, hatColor, handLIndex, 7); 

        //HAND R HUE COLOR
         //RIGHT HAND COLOR 1
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[161], out hatColor);
        // Right hand, n = 13, is the last group: fields 161 to 168. Field 168 is the highest index
        // read in this method, which sets the 169-field minimum for a record.
        applyColorToMaterialAndButton("handRColor1", mainColor1_DD, hatColor, handRIndex, 0);
        //RIGHT HAND COLOR 2
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[162], out hatColor);
        applyColorToMaterialAndButton("handRColor2", mainColor2_CC, hatColor, handRIndex, 1);
        //RIGHT HAND COLOR 3
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[163], out hatColor);
        applyColorToMaterialAndButton("handRColor3", secondColor3_BB, hatColor, handRIndex, 2);
        //RIGHT HAND COLOR 4
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[164], out hatColor);
        applyColorToMaterialAndButton("handRColor4", secondColor4_AA, hatColor, handRIndex, 3);
        //RIGHT HAND COLOR5
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[165], out hatColor);
        applyColorToMaterialAndButton("handRColor5", lighterColor5_FF, hatColor, handRIndex, 4);
        //RIGHT HAND COLOR 6
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[166], out hatColor);
        applyColorToMaterialAndButton("handRColor6", lighterColor6_EE, hatColor, handRIndex, 5);
        //RIGHT HAND COLOR 7
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[167], out hatColor);
        applyColorToMaterialAndButton("handRColor7", darkerColor7_99, hatColor, handRIndex, 6);
        //RIGHT HAND COLOR 8
        ColorUtility.TryParseHtmlString("#" + currentCharacterData[168], out hatColor);
        applyColorToMaterialAndButton("handRColor8", darkerColor8_88, hatColor, handRIndex, 7);
    }

    /// <summary>
    /// Deletes one saved character, given its full record. Only field 0, the name, is used to find
    /// the button, looked up by child name under customizedCharacterButtonParent. Transform.Find
    /// treats a '/' in that name as a path separator. When no such child exists nothing happens,
    /// and the record is not removed from the saved list either.
    /// </summary>
    public void DeleteCustomizedCharacter(string currentCharacterFromParameter)
    {
        string[] currentCharacter = currentCharacterFromParameter.Split('|');

        Transform characterButton = customizedCharacterButtonParent.transform.Find(currentCharacter[0]);
        if (characterButton != null)
        {
            // Object.Destroy takes effect at the end of the current frame, so the button object
            // still exists for the rest of this call.
            GameObject.Destroy(characterButton.gameObject);
            // The whole unsplit record is passed to Remove, so removal depends on the stored entry
            // equalling it exactly. Save then persists the shortened list.
            saveLoadCustomCharacter.characterPropertiesList.Remove(currentCharacterFromParameter);
            saveLoadCustomCharacter.Save();

            // print writes the Transform's ToString, which is the object name followed by its type
            // in parentheses.
            print("Personagem excluido: " + characterButton);
            // The short delay runs ActiveCurrentTab(presetCharacterIndex) on a later frame, after
            // the destroyed button is gone. WaitForSeconds counts scaled time, so the refresh
            // waits for as long as Time.timeScale stays at 0.
            StartCoroutine(UpdateTabAfterOverwriteCharacterName(0.01f));

            //Se estiver na aba de personagens configurados, registre os eventos de clique nos botões, caso os botões estejam desativados
            if (currentTab == presetCharacterIndex)
            {
                EnableButtonClickEvent();
            }
        }
    }

    /// <summary>
    /// Restyles a row of part buttons so that only the saved choice looks selected. The PlayerPrefs
    /// string under playerprefsKeys has bodypartName removed and the remainder is parsed as the
    /// button index: "hair3" with "hair" gives 3. Replace removes every occurrence, not only a
    /// prefix. A missing key yields "", and anything that does not leave an integer throws
    /// FormatException. The index must fall within buttonsList.
    /// </summary>
    private void CheckBodyPartButtonColors(string playerprefsKeys, string bodypartName, Button[] buttonsList)
    {
        // canUpdateSelectedButtonColor is cleared before the restyle and is not set back in this
        // method.
        canUpdateSelectedButtonColor = false;
        int index = int.Parse(PlayerPrefs.GetString(playerprefsKeys).Replace(bodypartName, ""));
        // Every button first gets the same fresh grey block, which clears any earlier selected
        // look before one button is marked again.
        var buttonCurrentColors = GetCurrentBodyPartButtonColors();
        foreach(Button btn in buttonsList)
        {
            btn.colors = buttonCurrentColors;
        }

        //Apply selected color
        var colors = buttonsList[index].colors;
        // ColorBlock is a struct, so the block is copied, changed and assigned back. Setting
        // normalColor to selectedColor makes the chosen button show black even when it does not
        // have focus.
        colors.normalColor = colors.selectedColor;
        buttonsList[index].colors = colors;
    }

    /// <summary>
    /// Builds the grey block: normal 0.33, highlighted 0.26, pressed 0.13 and selected black, so
    /// the shade darkens with interaction. disabledColor is not set and keeps the default Color
    /// value. Each call returns a new value.
    /// </summary>
    private ColorBlock GetCurrentBodyPartButtonColors()
    {
       return new ColorBlock()
        {
            normalColor = new Color(0.33f, 0.33f, 0.33f, 1),
            highlightedColor = new Color(0.26f, 0.26f, 0.26f, 1),
            pressedColor = new Color(0.13f, 0.13f, 0.13f, 1),
            selectedColor = Color.black,
            colorMultiplier = 1,
            fadeDuration = 0.1f,
        };
    }

    /// <summary>
    /// Waits timeToWait seconds of scaled time, then activates the preset character tab.
    /// DeleteCustomizedCharacter starts it after removing a button.
    /// </summary>
    IEnumerator UpdateTabAfterOverwriteCharacterName(float timeToWait)
    {
        yield return new WaitForSeconds(timeToWait);
        ActiveCurrentTab(presetCharacterIndex);
    }

    public void OpenURL()
    {
        // Hands a fixed address to Application.OpenURL, which leaves it to the platform to open,
        // typically in the default browser.
        Application.OpenURL("https://developer.example/");
    }

    #region VARIÁVEIS
    bool transparentOutline = true;
    public string destinationFolderPath = "";
    private string bodyPartNameToChangeMaterialColor = "";
    public bool canChangeRandomBodyPartColor = true;
    public bool canChangeRandomBodyPart = true;

    //CASO O CUSTOMIZER TENHA SIDO CONFIGURADO MANUALMENTE, COLOCar os valores dos layers abaixo
    private int defaultHatLayer = 12;
    /// <summary>
    /// Together with hat at 12, each default here is a distinct value from 1 to 14, giving the
    /// fourteen parts a strict draw order. From back to front: tail (1), wings, left hand, left
    /// leg, body, head, eyes, ears, mouth, nose, hair, hat, right leg, right hand (14).
    /// </summary>
    private int defaultHairLayer = 11;
    private int defaultEyesLayer = 7;
    private int defaultMouthLayer = 9;
    private int defaultHeadLayer = 6;
    private int defaultBodyLayer = 5;
    private int defaultWingsLayer = 2;
    private int defaultTailLayer = 1;
    private int defaultLegRLayer = 13;
    private int defaultLegLLayer = 4;
    private int defaultEarsLayer = 8;
    private int defaultNoseLayer = 10;
    private int defaultHandLLayer = 3;
    private int defaultHandRLayer = 14;

    string currentBodyPartSelected = "";

    #endregion
}
