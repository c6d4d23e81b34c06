/*
 * Holds the character editor's state as a Unity component. Most public fields are filled in the
 * Inspector: sprite sets for each part category, body part and outline objects, backgrounds with
 * their materials, palette objects and the UI widgets. The private constants link each body part
 * to a slot number, a display label, a stored part key and a color key, and per-part fields keep a
 * selected button index and a button array. Start only calls LoadSettings.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleFileBrowser;

public partial class Manager : MonoBehaviour
{
    /// <summary>
    /// Header attributes only group the fields beneath them in the Inspector; they do not change
    /// serialization or behavior.
    /// </summary>
    [Header("Sprites")]
    public Sprite[] allHatsSprites;
    public Sprite[] allHairsSprites;
    public Sprite[] allEyesSprites;
    public Sprite[] allFaceHairsSprites;
    public Sprite[] allHeadSprites;
    public Sprite[] allBodySprites;
    public Sprite[] allLeftHandSprites;
    public Sprite[] allRightHandSprites;
    public Sprite[] allLegsSprites;
    public Sprite[] allLegsLeftSprites;
    public Sprite[] allBootsSprites;
    public Sprite[] allPropsSprites;
    public Sprite[] allWeaponSprites;
    public Sprite[] allShieldsSprites;

    public GameObject[] tabs;

    [Header("Body Parts")]
    public GameObject character;
    public GameObject[] bodyParts;

    [Header("Outline parts")]
    public GameObject[] outlineColorBodyParts;

    [Header("Backgrounds")]
    public SpriteRenderer background;
    public Sprite[] backgrounds;
    public Material[] backgroundMaterials;

    [Header("Colors")]
    public GameObject[] palettes;
    
    [Header("UI Elements")]
    public GameObject customizedCharacterButton;
    public GameObject customizedCharacterButtonParent;
    public Dropdown PalettesMenuDropdown;
    public Toggle outlineButton;
    public GameObject destinationPathWarningText;
    public InputField extporCharacterNameInputfield;
    public InputField customCharacterNameInputfield;
    public Text bodyPartNameUI;
    public Button exportButton;
    public GameObject successffulyExportedPanel;
    public Text successffulyExportedText;
    public InputField hexColorCode;
    /// <summary>
    /// Each color channel has both a slider and an input field, declared in the same red, green,
    /// blue, alpha order on this line and the next.
    /// </summary>
    public Slider redColorSlider, greenColorSlider, blueColorSlider, alphaColorSlider;
    public InputField redColorInputField, greenColorInputField, blueColorInputField, alphaColorInputField;
    public GameObject saveCustomCharacterMainPanel;
    public GameObject overwriteConfirmationCustomCharacterPanel;
    public GameObject confirmCustomCharacterSaveButton;

    /// <summary>
    /// There is one layer input per body part, fourteen in all, matching the fourteen part slot
    /// constants below other than background and preset character.
    /// </summary>
    public InputField hatLayer;
    public InputField hairLayer;
    public InputField eyesLayer;
    public InputField mouthLayer;
    public InputField headLayer;
    public InputField bodyLayer;
    public InputField wingsLayerInput;
    public InputField tailLayerInput;
    public InputField legRLayer;
    public InputField legLLayer;
    public InputField earsLayer;
    public InputField noseLayer;
    public InputField handLLayerInput;
    public InputField handRLayerInput;

    public GameObject[] colorIconPanels;

    [Header("Debug")]
    public int currentAnim;
    public int currentColorPalette;
    public int currentTab;
    public int currentAnimHolder;
    /// <summary>
    /// These are private and lack SerializeField, so Unity does not serialize them and each run
    /// starts from default(Color), with every component zero.
    /// </summary>
    Color selectedColor;
    Color selectedOutlineColor;

    public ScreenshotCreator screenshotCreatorScript;

    /// <summary>
    /// HideInInspector hides this field from the Inspector but does not stop Unity from serializing
    /// it, because it is still a public field.
    /// </summary>
    [HideInInspector]public bool folderSelected;
    bool canChangeColor;
    bool canOverwriteCustomCharacterSave;


    //Sprite Layers
    private const int hatIndex = 0;
    private const int hairIndex = 1;
    private const int eyesIndex = 2;
    private const int mouthIndex = 3;
    private const int headIndex = 4;
    private const int bodyIndex = 5;
    private const int wingsIndex = 11;
    private const int tailIndex = 12;
    private const int legRIndex = 8;
    private const int legLIndex = 13;
    private const int earsIndex = 9;
    private const int noseIndex = 10;
    private const int handLIndex = 6;
    private const int handRIndex = 7;
    private const int backgroundIndex = 14;
    private const int presetCharacterIndex = 15;

    //Palette's colors name
    private const string mainColor1_DD = "Color3_DD";
    private const string mainColor2_CC = "Color4_CC";
    private const string secondColor3_BB = "Color5_BB";
    private const string secondColor4_AA = "Color6_AA";
    private const string lighterColor5_FF = "Color1_FF";
    private const string lighterColor6_EE = "Color2_EE";
    private const string darkerColor7_99 = "Color7_99";
    private const string darkerColor8_88 = "Color8_88";
    /// <summary>
    /// These are display labels in upper case. The hat slot's label constant is HORN_NAME with the
    /// value "HORN".
    /// </summary>
    private const string HORN_NAME = "HORN";
    private const string HAIR_NAME = "HAIR";
    private const string EYES_NAME = "EYES";
    private const string MOUTH_NAME = "MOUTH";
    private const string HEAD_NAME = "HEAD";
    private const string BODY_NAME = "BODY";
    private const string WINGS_NAME = "WINGS";
    private const string TAIL_NAME = "TAIL";
    private const string LEGR_NAME = "RIGHT LEG";
    private const string LEGL_NAME = "LEFT LEG";
    private const string EARS_NAME = "EARS";
    private const string NOSE_NAME = "NOSE";
    private const string HANDL_NAME = "LEFT HAND";
    private const string HANDR_NAME = "RIGHT HAND";

    //Body Parts transforms
    private Transform hatTransform;
    private Transform hairTransform;
    private Transform eyesTransform;
    private Transform mouthTransform;
    private Transform headTransform;
    private Transform bodyTransform;
    private Transform wingsTransform;
    private Transform tailTransform;
    private Transform legRTransform;
    private Transform legLTransform;
    private Transform earsTransform;
    private Transform noseTransform;
    private Transform handLTransform;
    private Transform handRTransform;

    public SaveLoadCustomCharacter saveLoadCustomCharacter;
    #region PLAYERPREFS
    /// <summary>
    /// Each string here is a stored key name. Renaming one changes the key, so a value saved under
    /// the old string would no longer match.
    /// </summary>
    private const string PLAYERPREFS_KEY_HAT_PART = "currentHatPart";
    private const string PLAYERPREFS_KEY_HAIR_PART = "currentHairPart";
    private const string PLAYERPREFS_KEY_EYES_PART = "currentEyesPart";
    private const string PLAYERPREFS_KEY_MOUTH_PART = "currentMouthPart";
    private const string PLAYERPREFS_KEY_HEAD_PART = "currentHeadPart";
    private const string PLAYERPREFS_KEY_BODY_PART = "currentBodyPart";
    private const string PLAYERPREFS_KEY_WINGS_PART = "currentWingsPart";
    private const string PLAYERPREFS_KEY_TAIL_PART = "currentTailPart";
    private const string PLAYERPREFS_KEY_LEGR_PART = "currentLegRPart";
    private const string PLAYERPREFS_KEY_LEGL_PART = "currentLegLPart";
    private const string PLAYERPREFS_KEY_EARS_PART = "currentEarsPart";
    private const string PLAYERPREFS_KEY_NOSE_PART = "currentNosePart";
    private const string PLAYERPREFS_KEY_HANDL_PART = "currentHandLPart";
    private const string PLAYERPREFS_KEY_HANDR_PART = "currentHandRPart";
    private const string PLAYERPREFS_KEY_BACKGROUND = "currentBackgroundIndex";

    /// <summary>
    /// The color keys use a bare camelCase form without the "current" prefix of the part keys
    /// above.
    /// </summary>
    private const string hatColor = "hatColor";    
    private const string hairColor = "hairColor";
    private const string eyesColor = "eyesColor";
    private const string mouthColor = "mouthColor";
    private const string headColor = "headColor";
    private const string bodyColor = "bodyColor";
    private const string wingsColor = "wingsColor";
    private const string tailColor = "tailColor";
    private const string legRColor = "legRColor";
    private const string legLColor = "legLColor";
    private const string earsColor = "earsColor";
    private const string noseColor = "noseColor";
    private const string handLColor = "handLColor";
    private const string handRColor = "handRColor";
    #endregion

    bool canUpdateSelectedButtonColor;

    /// <summary>
    /// Each part has an int and a Button array paired by name. The ints default to 0 until
    /// something assigns them.
    /// </summary>
    int currentHatButtonSelectedIndex;
    int currentHairButtonSelectedIndex;
    int currentEyesButtonSelectedIndex;
    int currentMouthButtonSelectedIndex;
    int currentNoseButtonSelectedIndex;
    int currentEarsButtonSelectedIndex;
    int currentHeadButtonSelectedIndex;
    int currentBodyButtonSelectedIndex;
    int currentHandRButtonSelectedIndex;
    int currentHandLButtonSelectedIndex;
    int currentLegRButtonSelectedIndex;
    int currentLegLButtonSelectedIndex;
    int currentWingsButtonSelectedIndex;
    int currentTailButtonSelectedIndex;

    Button[] hatBodypartButtons;
    Button[] hairBodypartButtons;
    Button[] eyesBodypartButtons;
    Button[] mouthBodypartButtons;
    Button[] noseBodypartButtons;
    Button[] earsBodypartButtons;
    Button[] headBodypartButtons;
    Button[] bodyBodypartButtons;
    Button[] handRBodypartButtons;
    Button[] handLBodypartButtons;
    Button[] legRBodypartButtons;
    Button[] legLBodypartButtons;
    Button[] wingsBodypartButtons;
    Button[] tailBodypartButtons;

    /// <summary>
    /// Unity calls Start once before the component's first Update, after the Awake calls of the
    /// objects loaded with the scene, so Inspector references are already set when LoadSettings
    /// runs.
    /// </summary>
    void Start()
    {
        LoadSettings();
    }

}
