using UnityEngine;

public partial class Manager : MonoBehaviour
{
    /// <summary>
    /// Part slots in bodyParts and colorIconPanels, the same values as the slot constants in
    /// Manager.cs.
    /// </summary>
    enum MAINPANEL_LABEL_INDEX
    {
        HAT = 0,
        HAIR = 1,
        EYES = 2,
        MOUTH = 3,
        HEAD = 4,
        BODY = 5,
        HANDL = 6,
        HANDR = 7,
        LEGR = 8,
        EARS = 9
    }

    /// <summary>
    /// The colour toggle of a part's panel that goes with each shader colour name.
    /// </summary>
    enum BODYPART_COLOR_INDEX
    {
        MAINCOLOR1_DD = 0,
        MAINCOLOR2_CC = 1,
        SECONDCOLOR3_BB = 2,
        SECONDCOLOR4_AA = 3,
        LIGHTERCOLOR5_FF = 4,
        LIGHTERCOLOR6_EE = 5,
        DARKERCOLOR7_99 = 6,
        DARKERCOLOR8_88 = 7
    }
}
