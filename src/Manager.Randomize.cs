/*
 * Builds a random character look in two independent stages, each switched on by its own flag. The
 * part stage draws an index for every body part, then overrides those draws according to which
 * body index came up. It sends each result to a matching Change method as a prefix plus the
 * number, such as "hat3". The colour stage draws seven random base colours once per call. It then
 * writes eight slots for each of fourteen parts through applyColorToMaterialAndButton, deriving
 * many slots as shifted shades of a shared base so that parts come out coordinated.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Manager : MonoBehaviour
{
    /// <summary>
    /// Randomize takes no arguments and returns nothing. Its effects come entirely through the
    /// Change methods and applyColorToMaterialAndButton. It reads the two flags, the button arrays'
    /// lengths and the per-part index fields. Each call consumes fresh values from
    /// UnityEngine.Random, so the number of draws, and the result, depend on which body branch
    /// runs.
    /// </summary>
    public void Randomize()
    {
        // When this flag is false, part selection is skipped entirely. The colour stage below
        // still runs on its own flag.
        if (canChangeRandomBodyPart==true)
        {
            // Each upper bound is the length of a button array, so the choices for a part follow
            // however many buttons are assigned to it. UnityEngine.Random.Range with int arguments
            // excludes the upper bound: with 6 hat buttons, newHat lands in 0 to 5.
            int maxHat = hatBodypartButtons.Length;
            int maxHair = hairBodypartButtons.Length;
            int maxEyes = eyesBodypartButtons.Length;
            int maxMouth = mouthBodypartButtons.Length;
            int maxHead = headBodypartButtons.Length;
            int maxBody = bodyBodypartButtons.Length;
            int maxWings = wingsBodypartButtons.Length;
            int maxTail = tailBodypartButtons.Length;
            int maxLegR = legRBodypartButtons.Length;
            int maxLegL = legLBodypartButtons.Length;
            int maxEars = earsBodypartButtons.Length;
            int maxNose = noseBodypartButtons.Length;
            int maxHandL = handLBodypartButtons.Length;
            int maxHandR = handRBodypartButtons.Length;
            // These first draws give every part a default index, and most body branches below
            // overwrite them. Eyes and head start from 1, so index 0 is excluded here: with 4 eye
            // buttons the draw yields 1, 2 or 3.
            int newHat = UnityEngine.Random.Range(0, maxHat);
            int newHair = UnityEngine.Random.Range(0, maxHair);
            int newEyes = UnityEngine.Random.Range(1, maxEyes);
            int newMouth = UnityEngine.Random.Range(0, maxMouth);
            int newHead = UnityEngine.Random.Range(1, maxHead);
            int newBody = UnityEngine.Random.Range(0, maxBody);
            // Several indices are bounded by a different array than their own name: left hand by
            // the wings count, right hand by the tail count, prop by the nose count, weapon by the
            // left-hand count and shield by the right-hand count. These pairings set the ranges
            // for any body index that has no branch below.
            int newHandL = UnityEngine.Random.Range(0, maxWings);
            int newHandR = UnityEngine.Random.Range(0, maxTail);
            int newRightLeg = UnityEngine.Random.Range(0, maxLegR);
            int newLeftLeg = UnityEngine.Random.Range(0, maxLegL);
            int newEars = UnityEngine.Random.Range(0, maxEars);
            int newProp = UnityEngine.Random.Range(0, maxNose);
            int newWeapon = UnityEngine.Random.Range(0, maxHandL);
            int newShield = UnityEngine.Random.Range(0, maxHandR);

            // Each branch keys on the drawn body index and replaces the defaults with the
            // combinations allowed for that body. Branches exist for bodies 0 to 9. A body index
            // of 10 or more, possible only if bodyBodypartButtons has more than ten entries, keeps
            // the default draws unchanged.
            if (newBody == 0) {
                // Body 0 redraws the face parts, discarding the earlier draws for them. It uses
                // the default bounds except that eyes may now be 0.
                newHat = UnityEngine.Random.Range(0, maxHat);
                newHair = UnityEngine.Random.Range(0, maxHair);
                newEyes = UnityEngine.Random.Range(0, maxEyes);
                newMouth = UnityEngine.Random.Range(0, maxMouth);
                newProp = UnityEngine.Random.Range(0, maxNose);
                newEars = UnityEngine.Random.Range(0, maxEars);
                newHead = UnityEngine.Random.Range(1, maxHead);
                // Weapon comes from a fixed list of 0 to 3 rather than the array length, and the
                // shield copies it. Within this branch weapon2 therefore comes with shield2.
                var weaponChoices = new List<int>() { 0, 1, 2, 3 };
                newWeapon = weaponChoices[UnityEngine.Random.Range(0, weaponChoices.Count)];
                newShield = newWeapon;
                // Both legs and the right hand are pinned to 0, leaving the left hand as the only
                // limb that varies, among 0 to 3.
                newRightLeg = 0;
                newLeftLeg = 0;
                var leftHandChoices = new List<int>() { 0, 1, 2, 3 };
                newHandL = leftHandChoices[UnityEngine.Random.Range(0, leftHandChoices.Count)];
                newHandR = 0;
            }
            // Body 1 keeps mouth off index 0, as well as eyes and head. The weapon spans the full
            // left-hand count, and the shield copies it.
            if (newBody == 1)
            {
                newHat = UnityEngine.Random.Range(0, maxHat);
                newHair = UnityEngine.Random.Range(0, maxHair);
                newEyes = UnityEngine.Random.Range(1, maxEyes);
                newMouth = UnityEngine.Random.Range(1, maxMouth);
                newProp = UnityEngine.Random.Range(0, maxNose);
                newEars = UnityEngine.Random.Range(0, maxEars);
                newHead = UnityEngine.Random.Range(1, maxHead);
                newWeapon = UnityEngine.Random.Range(0, maxHandL);
                newShield = newWeapon;
                // Legs are drawn once from 0 to 2 and copied to the left leg, so both sides match.
                var legChoices = new List<int>() { 0, 1, 2 };
                newRightLeg = legChoices[UnityEngine.Random.Range(0, legChoices.Count)];
                newLeftLeg = newRightLeg;
                // The left hand draws against the wings count, while the right hand is limited to
                // a list of 0 to 3.
                newHandL = UnityEngine.Random.Range(0, maxWings);
                var rightHandChoices = new List<int>() { 0, 1, 2, 3 };
                newHandR = rightHandChoices[UnityEngine.Random.Range(0, rightHandChoices.Count)];
            }

            // Body 2 uses hand-picked lists for almost every part. Each list is sampled uniformly
            // by drawing a position in it, so each of the nine hat entries has a 1 in 9 chance.
            if (newBody == 2)
            {
                // The hat array needs more than 11 entries.
                var hatChoices = new List<int>() { 0, 1, 2, 4, 5, 7, 8, 10, 11 };
                newHat = hatChoices[UnityEngine.Random.Range(0, hatChoices.Count)];
                // Hair and mouth are fixed at 0 for this body, so only the listed values vary.
                newHair = 0;
                var eyesChoices = new List<int>() { 9, 17, 18, 19, 20, 21, 23 };
                newEyes = eyesChoices[UnityEngine.Random.Range(0, eyesChoices.Count)];
                newMouth = 0;
                var propChoices = new List<int>() { 0, 10 };
                newProp = propChoices[UnityEngine.Random.Range(0, propChoices.Count)];
                var earsChoices = new List<int>() { 0, 1, 2, 9 };
                newEars = earsChoices[UnityEngine.Random.Range(0, earsChoices.Count)];
                var headChoices = new List<int>() { 1, 5, 6 };
                newHead = headChoices[UnityEngine.Random.Range(0, headChoices.Count)];
                var weaponChoices = new List<int>() { 0, 6, 7, 8 };
                newWeapon = weaponChoices[UnityEngine.Random.Range(0, weaponChoices.Count)];
                newShield = newWeapon;
                // One leg value is picked and mirrored to the left leg. The right hand stays 0
                // while the left hand picks 0, 3 or 4.
                var legChoices = new List<int>() { 0, 1, 3, 4, 5, 8, 9 };
                newRightLeg = legChoices[UnityEngine.Random.Range(0, legChoices.Count)];
                newLeftLeg = newRightLeg;
                var leftHandChoices = new List<int>() { 0, 3, 4 };
                newHandL = leftHandChoices[UnityEngine.Random.Range(0, leftHandChoices.Count)];
                newHandR = 0;
            }

            // Body 3 draws the face parts freely but pins both legs to 6. It clears weapon, shield
            // and both hands to 0.
            if (newBody == 3)
            {
                newHat = UnityEngine.Random.Range(0, maxHat);
                newHair = UnityEngine.Random.Range(0, maxHair);
                newEyes = UnityEngine.Random.Range(1, maxEyes);
                newMouth = UnityEngine.Random.Range(1, maxMouth);
                newProp = UnityEngine.Random.Range(0, maxNose);
                newEars = UnityEngine.Random.Range(0, maxEars);
                newHead = UnityEngine.Random.Range(1, maxHead);
                newWeapon = 0;
                newShield = 0;
                newRightLeg = 6;
                newLeftLeg = 6;
                newHandL = 0;
                newHandR = 0;
            }

            // Body 4 clears hair, prop and ears and limits the head to four values. The weapon
            // spans 0 to 5 with the shield matching, and legs and hands are all 0.
            if (newBody == 4)
            {
                newHat = UnityEngine.Random.Range(0, maxHat);
                newHair = 0;
                newEyes = UnityEngine.Random.Range(1, maxEyes);
                newMouth = UnityEngine.Random.Range(0, maxMouth);
                newProp = 0;
                newEars = 0;
                var headChoices = new List<int>() { 1,4,5,6 };
                newHead = headChoices[UnityEngine.Random.Range(0, headChoices.Count)];

                var weaponChoices = new List<int>() { 0,1,2,3,4,5 };
                newWeapon = weaponChoices[UnityEngine.Random.Range(0, weaponChoices.Count)];
                newShield = newWeapon;
                newRightLeg = 0;
                newLeftLeg = 0;
                newHandL = 0;
                newHandR = 0;
            }

            // Bodies 5 and 6 share identical rules: every face part draws freely, eyes from 0, and
            // weapon, shield, legs and hands are all 0.
            if (newBody == 5)
            {
                newHat = UnityEngine.Random.Range(0, maxHat);
                newHair = UnityEngine.Random.Range(0, maxHair);
                newEyes = UnityEngine.Random.Range(0, maxEyes);
                newMouth = UnityEngine.Random.Range(0, maxMouth);
                newProp = UnityEngine.Random.Range(0, maxNose);
                newEars = UnityEngine.Random.Range(0, maxEars);
                newHead = UnityEngine.Random.Range(1, maxHead);
                newWeapon = 0;
                newShield = 0;
                newRightLeg = 0;
                newLeftLeg = 0;
                newHandL = 0;
                newHandR = 0;
            }

            // Same rules as body 5. An edit to one of these two branches does not carry over to
            // the other.
            if (newBody == 6)
            {
                newHat = UnityEngine.Random.Range(0, maxHat);
                newHair = UnityEngine.Random.Range(0, maxHair);
                newEyes = UnityEngine.Random.Range(0, maxEyes);
                newMouth = UnityEngine.Random.Range(0, maxMouth);
                newProp = UnityEngine.Random.Range(0, maxNose);
                newEars = UnityEngine.Random.Range(0, maxEars);
                newHead = UnityEngine.Random.Range(1, maxHead);
                newWeapon = 0;
                newShield = 0;
                newRightLeg = 0;
                newLeftLeg = 0;
                newHandL = 0;
                newHandR = 0;
            }

            // Body 7 pins both legs to 7 and lets only the right hand vary.
            if (newBody == 7)
            {
                newHat = UnityEngine.Random.Range(0, maxHat);
                newHair = UnityEngine.Random.Range(0, maxHair);
                newEyes = UnityEngine.Random.Range(0, maxEyes);
                newMouth = UnityEngine.Random.Range(0, maxMouth);
                newProp = UnityEngine.Random.Range(0, maxNose);
                newEars = UnityEngine.Random.Range(0, maxEars);
                newHead = UnityEngine.Random.Range(1, maxHead);
                newWeapon = 0;
                newShield = 0;
                newRightLeg = 7;
                newLeftLeg = 7;
                newHandL = 0;
                // Two entries give the right hand a 1 in 2 chance of index 0 or 5.
                var rightHandChoices = new List<int>() {0,5};
                
                newHandR =rightHandChoices[UnityEngine.Random.Range(0, rightHandChoices.Count)];
            }

            // Body 8 fixes the right hand at 4 and zeroes weapon, shield, legs and the left hand.
            if (newBody == 8)
            {
                newHat = UnityEngine.Random.Range(0, maxHat);
                newHair = UnityEngine.Random.Range(0, maxHair);
                newEyes = UnityEngine.Random.Range(0, maxEyes);
                newMouth = UnityEngine.Random.Range(0, maxMouth);
                newProp = UnityEngine.Random.Range(0, maxNose);
                newEars = UnityEngine.Random.Range(0, maxEars);
                newHead = UnityEngine.Random.Range(1, maxHead);
                newWeapon = 0;
                newShield = 0;
                newRightLeg = 0;
                newLeftLeg = 0;
                newHandL = 0;
                newHandR = 4;
            }

            // Body 9 matches body 1 for weapon, shield and mirrored legs. Its left hand, however,
            // picks from 0 to 2 and its right hand is 0.
            if (newBody == 9)
            {
                newHat = UnityEngine.Random.Range(0, maxHat);
                newHair = UnityEngine.Random.Range(0, maxHair);
                newEyes = UnityEngine.Random.Range(0, maxEyes);
                newMouth = UnityEngine.Random.Range(0, maxMouth);
                newProp = UnityEngine.Random.Range(0, maxNose);
                newEars = UnityEngine.Random.Range(0, maxEars);
                newHead = UnityEngine.Random.Range(1, maxHead);
                newWeapon = UnityEngine.Random.Range(0, maxHandL);
                newShield = newWeapon;
                var legChoices = new List<int>() { 0, 1, 2 };
                newRightLeg = legChoices[UnityEngine.Random.Range(0, legChoices.Count)];
                newLeftLeg = newRightLeg;
                var leftHandChoices = new List<int>() { 0, 1, 2 };
                newHandL = leftHandChoices[UnityEngine.Random.Range(0, leftHandChoices.Count)];
                newHandR = 0;
            }



            // Each index becomes a name by appending its decimal text to a prefix: newHat 3 gives
            // "hat3" and newWeapon 0 gives "weapon0". Each Change method is passed one such
            // string.
            ChangeHat("hat" + newHat.ToString());
            ChangeHair("hair" + newHair.ToString());
            ChangeEyes("eyes" + newEyes.ToString());
            // The mouth index is passed with the faceHair prefix, so the mouth choice reaches
            // ChangeFaceHair.
            ChangeFaceHair("faceHair" + newMouth.ToString());
            ChangeHead("head" + newHead.ToString());
            ChangeBody("body" + newBody.ToString());
            ChangeHandL("handL" + newHandL.ToString());
            ChangeHandR("handR" + newHandR.ToString());
            // The right-leg index goes to ChangeLegs and the left to ChangeLegL. For bodies that
            // mirror legs, both names end in the same number.
            ChangeLegs("legR" + newRightLeg.ToString());
            ChangeLegL("legL" + newLeftLeg.ToString());
            // The ears index is sent as a boots name and the prop index as a props name.
            ChangeBoots("boots" + newEars.ToString());
            ChangeProps("props" + newProp.ToString());

            // Weapon and shield are applied last. In branches that copy the weapon to the shield,
            // both names carry the same number.
            ChangeWeapon("weapon" + newWeapon.ToString());
            ChangeShield("shield" + newShield.ToString());
        }

        // Colour randomising does not depend on part selection and runs even when the part flag is
        // false.
        if(canChangeRandomBodyPartColor==true)
        {
            // Each base colour takes three channel draws from UnityEngine.Random.Range with float
            // arguments, which can return both 0 and 1, plus an alpha of 1. The seven bases are
            // drawn once per call and reused below, which is what ties shades across parts
            // together.
            Color mainColor1 = new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f);
            Color mainColor2 = new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f);
            Color hairColor = new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f);
            Color secondColor3 = new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f);
            Color lighterColor6 = new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f);
            Color lighterColor5 = new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f);
            Color secondColor4 = new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f);
            
            // Each call passes a name, a button field, the colour, the part's index field and a
            // slot from 0 to 7. Hat slot 1 is mainColor1 minus 0.1 per channel: from (0.5, 0.6,
            // 0.3) it gets (0.4, 0.5, 0.2). Color does not clamp, so a channel of 0.05 minus 0.2
            // gives -0.15 and is passed on as is.
            applyColorToMaterialAndButton("hatColor1", mainColor1_DD,mainColor1, hatIndex, 0);
            applyColorToMaterialAndButton("hatColor2", mainColor2_CC, new Color(mainColor1.r - 0.1f, mainColor1.g- 0.1f, mainColor1.b - 0.1f, 1), hatIndex, 1);
            applyColorToMaterialAndButton("hatColor3", secondColor3_BB, new Color(mainColor1.r-0.2f, mainColor1.g - 0.2f, mainColor1.b - 0.2f, 1), hatIndex, 2);
            // Hat slot 3 is the one place mainColor2 is used.
            applyColorToMaterialAndButton("hatColor4", secondColor4_AA, new Color(mainColor2.r - 0.25f, mainColor2.g - 0.25f, mainColor2.b - 0.25f, 1), hatIndex, 3);
            // Slot 4 is set to Color.white for every one of the fourteen parts in this method.
            applyColorToMaterialAndButton("hatColor5", lighterColor5_FF, Color.white, hatIndex, 4);
            // Hat slots 5 to 7 each get a new inline random colour rather than one of the seven
            // bases, so they are unrelated to the rest of the outfit.
            applyColorToMaterialAndButton("hatColor6", lighterColor6_EE, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), hatIndex, 5);
            applyColorToMaterialAndButton("hatColor7", darkerColor7_99, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), hatIndex, 6);
            applyColorToMaterialAndButton("hatColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), hatIndex, 7);
            
            // Hair slots 0 to 3 step hairColor down by 0, 0.1, 0.2 and 0.3 per channel, a
            // four-shade ramp from one base. A hairColor channel of 0.5 runs 0.5, 0.4, 0.3, 0.2.
            applyColorToMaterialAndButton("hairColor1", mainColor1_DD, hairColor, hairIndex, 0);
            applyColorToMaterialAndButton("hairColor2", mainColor2_CC, new Color(hairColor.r - 0.1f, hairColor.g - 0.1f, hairColor.b - 0.1f, 1), hairIndex, 1);
            applyColorToMaterialAndButton("hairColor3", secondColor3_BB, new Color(hairColor.r - 0.2f, hairColor.g - 0.2f, hairColor.b - 0.2f, 1), hairIndex, 2);
            applyColorToMaterialAndButton("hairColor4", secondColor4_AA, new Color(hairColor.r - 0.3f, hairColor.g - 0.3f, hairColor.b - 0.3f, 1), hairIndex, 3);
            applyColorToMaterialAndButton("hairColor5", lighterColor5_FF, Color.white, hairIndex, 4);
            applyColorToMaterialAndButton("hairColor6", lighterColor6_EE, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), hairIndex, 5);
            applyColorToMaterialAndButton("hairColor7", darkerColor7_99, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), hairIndex, 6);
            applyColorToMaterialAndButton("hairColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), hairIndex, 7);
            
            // Eye slot 0 is a fresh random colour, while slots 2 and 3 derive from secondColor3.
            // That is the same base the head, body, tail, legs and hands draw on.
            applyColorToMaterialAndButton("eyesColor1", mainColor1_DD, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), eyesIndex, 0);
            applyColorToMaterialAndButton("eyesColor2", mainColor2_CC, Color.white, eyesIndex, 1);
            applyColorToMaterialAndButton("eyesColor3", secondColor3_BB, new Color(secondColor3.r- 0.2f, secondColor3.g -0.2f, secondColor3.b - 0.2f, 1f), eyesIndex, 2);
            applyColorToMaterialAndButton("eyesColor4", secondColor4_AA, new Color(secondColor3.r - 0.3f, secondColor3.g - 0.3f, secondColor3.b - 0.3f, 1f), eyesIndex, 3);
            applyColorToMaterialAndButton("eyesColor5", lighterColor5_FF, Color.white, eyesIndex, 4);
            applyColorToMaterialAndButton("eyesColor6", lighterColor6_EE, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), eyesIndex, 5);
            applyColorToMaterialAndButton("eyesColor7", darkerColor7_99, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), eyesIndex, 6);
            applyColorToMaterialAndButton("eyesColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), eyesIndex, 7);
            
            // Mouth slots 0 to 2 are constants: black, a fixed colour and white. Slot 5 copies
            // secondColor3 exactly and slot 3 is that base minus 0.1.
            applyColorToMaterialAndButton("mouthColor1", mainColor1_DD, Color.black, mouthIndex, 0);
            applyColorToMaterialAndButton("mouthColor2", mainColor2_CC, new Color(246/255f, 117/255f, 122/255f, 1f), mouthIndex, 1);
            applyColorToMaterialAndButton("mouthColor3", secondColor3_BB, Color.white, mouthIndex, 2);
            applyColorToMaterialAndButton("mouthColor4", secondColor4_AA, new Color(secondColor3.r-0.1f, secondColor3.g - 0.1f, secondColor3.b - 0.1f, 1f), mouthIndex, 3);
            applyColorToMaterialAndButton("mouthColor5", lighterColor5_FF, Color.white, mouthIndex, 4);
            applyColorToMaterialAndButton("mouthColor6", lighterColor6_EE, new Color(secondColor3.r, secondColor3.g, secondColor3.b, 1f), mouthIndex, 5);
            applyColorToMaterialAndButton("mouthColor7", darkerColor7_99, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), mouthIndex, 6);
            applyColorToMaterialAndButton("mouthColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), mouthIndex, 7);
            
            // Head and body apply identical formulas for slots 0 to 4, so those slots come out the
            // same colour on both. They differ only at slots 5 to 7.
            applyColorToMaterialAndButton("headColor1", mainColor1_DD, secondColor3, headIndex, 0);
            applyColorToMaterialAndButton("headColor2", mainColor2_CC, new Color(secondColor3.r - 0.1f, secondColor3.g - 0.1f, secondColor3.b - 0.1f, 1f), headIndex, 1);
            applyColorToMaterialAndButton("headColor3", secondColor3_BB, new Color(secondColor3.r - 0.2f, secondColor3.g - 0.2f, secondColor3.b - 0.2f, 1f), headIndex, 2);
            applyColorToMaterialAndButton("headColor4", secondColor4_AA, new Color(secondColor3.r - 0.3f, secondColor3.g - 0.3f, secondColor3.b - 0.3f, 1f), headIndex, 3);
            applyColorToMaterialAndButton("headColor5", lighterColor5_FF, Color.white, headIndex, 4);
            applyColorToMaterialAndButton("headColor6", lighterColor6_EE, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), headIndex, 5);
            // Head slot 6 is a fixed 0.9 on every channel.
            applyColorToMaterialAndButton("headColor7", darkerColor7_99, new Color(0.9f, 0.9f, 0.9f, 1f), headIndex, 6);
            applyColorToMaterialAndButton("headColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), headIndex, 7);
            
            applyColorToMaterialAndButton("bodyColor1", mainColor1_DD, secondColor3, bodyIndex, 0);
            applyColorToMaterialAndButton("bodyColor2", mainColor2_CC, new Color(secondColor3.r - 0.1f, secondColor3.g - 0.1f, secondColor3.b - 0.1f, 1f), bodyIndex, 1);
            applyColorToMaterialAndButton("bodyColor3", secondColor3_BB, new Color(secondColor3.r - 0.2f, secondColor3.g - 0.2f, secondColor3.b - 0.2f, 1f), bodyIndex, 2);
            applyColorToMaterialAndButton("bodyColor4", secondColor4_AA, new Color(secondColor3.r - 0.3f, secondColor3.g - 0.3f, secondColor3.b - 0.3f, 1f), bodyIndex, 3);
            applyColorToMaterialAndButton("bodyColor5", lighterColor5_FF, Color.white, bodyIndex, 4);
            // Body slot 5 is a fixed constant colour rather than a derived one.
            applyColorToMaterialAndButton("bodyColor6", lighterColor6_EE, new Color(1f, 0f, 68/255f, 1f), bodyIndex, 5);
            applyColorToMaterialAndButton("bodyColor7", darkerColor7_99, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), bodyIndex, 6);
            applyColorToMaterialAndButton("bodyColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), bodyIndex, 7);
            
            // The slot constants must not clash with each other, or two parts will write the same
            // colour slots.
            applyColorToMaterialAndButton("wingsColor1", mainColor1_DD, secondColor4, wingsIndex, 0);
            // Wings are the only part based on secondColor4, with slot 1 at that base minus 0.2.
            // Slot 2 is a fixed constant, and slots 3 and 5 to 7 are fresh random colours.
            applyColorToMaterialAndButton("wingsColor2", mainColor2_CC, new Color(secondColor4.r-0.2f, secondColor4.g - 0.2f, secondColor4.b - 0.2f, 1f), wingsIndex, 1);
            applyColorToMaterialAndButton("wingsColor3", secondColor3_BB, new Color(0.35f, 0.41f, 0.53f, 1), wingsIndex, 2);
            applyColorToMaterialAndButton("wingsColor4", secondColor4_AA, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), wingsIndex, 3);
            applyColorToMaterialAndButton("wingsColor5", lighterColor5_FF, Color.white, wingsIndex, 4);
            applyColorToMaterialAndButton("wingsColor6", lighterColor6_EE, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), wingsIndex, 5);
            applyColorToMaterialAndButton("wingsColor7", darkerColor7_99, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), wingsIndex, 6);
            applyColorToMaterialAndButton("wingsColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), wingsIndex, 7);
            
            // Tail uses the widest steps from secondColor3, 0.08 through 0.45. A base channel
            // below 0.45 gives a negative value in slot 3: 0.3 becomes -0.15.
            applyColorToMaterialAndButton("tailColor1", mainColor1_DD, new Color(secondColor3.r - 0.08f, secondColor3.g - 0.08f, secondColor3.b - 0.08f, 1f), tailIndex, 0);
            applyColorToMaterialAndButton("tailColor2", mainColor2_CC, new Color(secondColor3.r - 0.15f, secondColor3.g - 0.15f, secondColor3.b - 0.15f, 1f), tailIndex, 1);
            applyColorToMaterialAndButton("tailColor3", secondColor3_BB, new Color(secondColor3.r - 0.35f, secondColor3.g - 0.35f, secondColor3.b - 0.35f, 1f), tailIndex, 2);
            applyColorToMaterialAndButton("tailColor4", secondColor4_AA, new Color(secondColor3.r - 0.45f, secondColor3.g - 0.45f, secondColor3.b - 0.45f, 1f), tailIndex, 3);
            applyColorToMaterialAndButton("tailColor5", lighterColor5_FF, Color.white, tailIndex, 4);
            applyColorToMaterialAndButton("tailColor6", lighterColor6_EE, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), tailIndex, 5);
            applyColorToMaterialAndButton("tailColor7", darkerColor7_99, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), tailIndex, 6);
            applyColorToMaterialAndButton("tailColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), tailIndex, 7);
            
            // Right and left legs share every derived formula, so slots 0 to 5 match on both legs.
            // Only the random slots 6 and 7 differ.
            applyColorToMaterialAndButton("legRColor1", mainColor1_DD, secondColor3, legRIndex, 0);
            applyColorToMaterialAndButton("legRColor2", mainColor2_CC, new Color(secondColor3.r - 0.1f, secondColor3.g - 0.1f, secondColor3.b - 0.1f, 1f), legRIndex, 1);
            // Slots 2, 3 and 5 step lighterColor6 upward by 0, 0.1 and 0.2. A channel of 0.9
            // reaches 1.1 in slot 5, which Color keeps unclamped.
            applyColorToMaterialAndButton("legRColor3", secondColor3_BB, lighterColor6, legRIndex, 2);
            applyColorToMaterialAndButton("legRColor4", secondColor4_AA, new Color(lighterColor6.r + 0.1f, lighterColor6.g+0.1f, lighterColor6.b+0.1f, 1f), legRIndex, 3);
            applyColorToMaterialAndButton("legRColor5", lighterColor5_FF, Color.white, legRIndex, 4);
            applyColorToMaterialAndButton("legRColor6", lighterColor6_EE, new Color(lighterColor6.r+0.2f, lighterColor6.g+0.2f, lighterColor6.b+0.2f, 1f), legRIndex, 5);
            applyColorToMaterialAndButton("legRColor7", darkerColor7_99, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), legRIndex, 6);
            applyColorToMaterialAndButton("legRColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), legRIndex, 7);
            
            applyColorToMaterialAndButton("legLColor1", mainColor1_DD, secondColor3, legLIndex, 0);
            applyColorToMaterialAndButton("legLColor2", mainColor2_CC, new Color(secondColor3.r-0.1f, secondColor3.g - 0.1f, secondColor3.b - 0.1f, 1f), legLIndex, 1);
            applyColorToMaterialAndButton("legLColor3", secondColor3_BB, lighterColor6, legLIndex, 2);
            applyColorToMaterialAndButton("legLColor4", secondColor4_AA, new Color(lighterColor6.r+0.1f, lighterColor6.g + 0.1f, lighterColor6.b + 0.1f, 1f), legLIndex, 3);
            applyColorToMaterialAndButton("legLColor5", lighterColor5_FF, Color.white, legLIndex, 4);
            applyColorToMaterialAndButton("legLColor6", lighterColor6_EE, new Color(lighterColor6.r + 0.2f, lighterColor6.g + 0.2f, lighterColor6.b + 0.2f, 1f), legLIndex, 5);
            applyColorToMaterialAndButton("legLColor7", darkerColor7_99, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), legLIndex, 6);
            applyColorToMaterialAndButton("legLColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), legLIndex, 7);
            
            //Earsis boots 9 index
            applyColorToMaterialAndButton("earsColor1", mainColor1_DD, secondColor3, earsIndex, 0);
            // Ears derive slots 0 and 1 from secondColor3, with slot 1 at minus 0.2. Every other
            // slot apart from white slot 4 is a fresh random colour.
            applyColorToMaterialAndButton("earsColor2", mainColor2_CC, new Color(secondColor3.r-0.2f, secondColor3.g-0.2f, secondColor3.b-0.2f, 1f), earsIndex, 1);
            applyColorToMaterialAndButton("earsColor3", secondColor3_BB, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), earsIndex, 2);
            applyColorToMaterialAndButton("earsColor4", secondColor4_AA, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), earsIndex, 3);
            applyColorToMaterialAndButton("earsColor5", lighterColor5_FF, Color.white, earsIndex, 4);
            applyColorToMaterialAndButton("earsColor6", lighterColor6_EE, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), earsIndex, 5);
            applyColorToMaterialAndButton("earsColor7", darkerColor7_99, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), earsIndex, 6);
            applyColorToMaterialAndButton("earsColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), earsIndex, 7);
            
            // Nose is the only part based on lighterColor5, and its offsets do not run in slot
            // order. Slot 1 subtracts 0.3, slot 2 subtracts 0.2 and slot 3 subtracts 0.4, so from
            // 0.8 they give 0.5, 0.6 and 0.4.
            applyColorToMaterialAndButton("noseColor1", mainColor1_DD, lighterColor5, noseIndex, 0);
            applyColorToMaterialAndButton("noseColor2", mainColor2_CC, new Color(lighterColor5.r-0.3f, lighterColor5.g-0.3f, lighterColor5.b-0.3f, 1f), noseIndex, 1);
            applyColorToMaterialAndButton("noseColor3", secondColor3_BB, new Color(lighterColor5.r-0.2f, lighterColor5.g - 0.2f, lighterColor5.b - 0.2f, 1f), noseIndex, 2);
            applyColorToMaterialAndButton("noseColor4", secondColor4_AA, new Color(lighterColor5.r - 0.4f, lighterColor5.g - 0.4f, lighterColor5.b - 0.4f, 1f), noseIndex, 3);
            applyColorToMaterialAndButton("noseColor5", lighterColor5_FF, Color.white, noseIndex, 4);
            applyColorToMaterialAndButton("noseColor6", lighterColor6_EE, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), noseIndex, 5);
            applyColorToMaterialAndButton("noseColor7", darkerColor7_99, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), noseIndex, 6);
            applyColorToMaterialAndButton("noseColor8", darkerColor8_88, new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), 1f), noseIndex, 7);
            // Left-hand slots 0 and 1 use the same secondColor3 offsets as tail slots 0 and 1,
            // minus 0.08 and 0.15. Slots 6 and 7 repeat the values of slots 3 and 1.
            applyColorToMaterialAndButton("handLColor1", mainColor1_DD, new Color(secondColor3.r-0.08f, secondColor3.g - 0.08f, secondColor3.b - 0.08f, 1f), handLIndex, 0);
            applyColorToMaterialAndButton("handLColor2", mainColor2_CC, new Color(secondColor3.r - 0.15f, secondColor3.g - 0.15f, secondColor3.b - 0.15f, 1f), handLIndex, 1);
            applyColorToMaterialAndButton("handLColor3", secondColor3_BB, new Color(secondColor3.r - 0.25f, secondColor3.g - 0.25f, secondColor3.b - 0.25f, 1f), handLIndex, 2);
            applyColorToMaterialAndButton("handLColor4", secondColor4_AA, new Color(secondColor3.r - 0.35f, secondColor3.g - 0.35f, secondColor3.b - 0.35f, 1f), handLIndex, 3);
            applyColorToMaterialAndButton("handLColor5", lighterColor5_FF, Color.white, handLIndex, 4);
            applyColorToMaterialAndButton("handLColor6", lighterColor6_EE, new Color(139/255f, 155/255f, 180/255f, 1f), handLIndex, 5);
            applyColorToMaterialAndButton("handLColor7", darkerColor7_99, new Color(secondColor3.r-0.35f, secondColor3.g - 0.35f, secondColor3.b - 0.35f, 1f), handLIndex, 6);
            applyColorToMaterialAndButton("handLColor8", darkerColor8_88, new Color(secondColor3.r-0.15f, secondColor3.g - 0.15f, secondColor3.b - 0.15f, 1f), handLIndex, 7);
            
            // The right hand differs from the left only in slots 0 and 1, which brighten
            // secondColor3 by 0.15 and 0.05 instead of darkening it. A channel of 0.9 therefore
            // gives 1.05 in slot 0. Slots 2 to 7, including the fixed slot 5, use the left hand's
            // formulas.
            applyColorToMaterialAndButton("handRColor1", mainColor1_DD, new Color(secondColor3.r + 0.15f, secondColor3.g + 0.15f, secondColor3.b + 0.15f, 1f), handRIndex, 0);
            applyColorToMaterialAndButton("handRColor2", mainColor2_CC, new Color(secondColor3.r + 0.05f, secondColor3.g + 0.05f, secondColor3.b + 0.05f, 1), handRIndex, 1);
            applyColorToMaterialAndButton("handRColor3", secondColor3_BB, new Color(secondColor3.r - 0.25f, secondColor3.g - 0.25f, secondColor3.b - 0.25f, 1), handRIndex, 2);
            applyColorToMaterialAndButton("handRColor4", secondColor4_AA, new Color(secondColor3.r - 0.35f, secondColor3.g - 0.35f, secondColor3.b - 0.35f, 1), handRIndex, 3);
            applyColorToMaterialAndButton("handRColor5", lighterColor5_FF, Color.white, handRIndex, 4);
            applyColorToMaterialAndButton("handRColor6", lighterColor6_EE, new Color(139/255f, 155/255f, 180f/255, 1), handRIndex, 5);
            applyColorToMaterialAndButton("handRColor7", darkerColor7_99, new Color(secondColor3.r-0.35f, secondColor3.g - 0.35f, secondColor3.b - 0.35f, 1), handRIndex, 6);
            applyColorToMaterialAndButton("handRColor8", darkerColor8_88, new Color(secondColor3.r-0.15f, secondColor3.g - 0.15f, secondColor3.b - 0.15f, 1), handRIndex, 7);

        }
      

       
    }
}
