// The host's part: builds in code the scene that the scripts' Inspector fields expect (no scene
// file), with blank placeholder sprites for the missing art.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public partial class CharacterScene
{
    /// <summary>
    /// Each sheet made by Sheet holds exactly this many sprites, and the constructor gives the same
    /// number to the screenshot creator as its frame count, so one change here moves both. With 12,
    /// a sheet's sprites run from frame0 to frame11.
    /// </summary>
    public const int Frames = 12;

    /// <summary>Per part slot: its sprite array, its part-name prefix and how many parts its tab offers.</summary>
    public static readonly (string array, string part, int count)[] Slots =
    {
        ("allHatsSprites", "hat", 12), ("allHairsSprites", "hair", 5), ("allEyesSprites", "eyes", 24),
        ("allFaceHairsSprites", "faceHair", 5), ("allHeadSprites", "head", 7), ("allBodySprites", "body", 10),
        ("allWeaponSprites", "weapon", 9), ("allShieldsSprites", "shield", 9), ("allLegsSprites", "legR", 10),
        ("allBootsSprites", "boots", 10), ("allPropsSprites", "props", 11), ("allLeftHandSprites", "handL", 6),
        ("allRightHandSprites", "handR", 6), ("allLegsLeftSprites", "legL", 10)
    };

    /// <summary>
    /// These three are assigned once in the constructor and never replaced. Execute, Click and Show
    /// in the other half of this class read them to drive and report the scene.
    /// </summary>
    public readonly Manager manager;
    public readonly ScreenshotCreator screenshotCreator;
    public readonly Camera camera;

    /// <summary>The sheet that each placeholder sprite belongs to.</summary>
    public readonly Dictionary<Sprite, string> sheetOf = new Dictionary<Sprite, string>();

    /// <summary>
    /// The order of the build calls matters. BuildUI sizes the background tab from
    /// manager.backgrounds, which BuildBackground fills, and every build step writes into the
    /// Manager created below, so that Manager must exist before any of them runs.
    /// </summary>
    public CharacterScene()
    {
        // The camera is tagged MainCamera so that lookups by that tag find it, and it is made
        // orthographic. Show later prints its orthographicSize.
        var cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
        camera = cameraObject.AddComponent<Camera>();
        camera.orthographic = true;

        var managerObject = new GameObject("Manager");
        manager = managerObject.AddComponent<Manager>();
        manager.saveLoadCustomCharacter = new SaveLoadCustomCharacter();
        screenshotCreator = new GameObject("ScreenshotCreator").AddComponent<ScreenshotCreator>();
        screenshotCreator.manager = manager;
        // The capture count equals the length of every sheet. The camera size of 0.6 and the 500
        // millisecond wait are plain settings handed over as they stand.
        screenshotCreator.framesToCapture = Frames;
        screenshotCreator.cameraSize = 0.6f;
        screenshotCreator.millisecondsToWaitBeforeStart = 500;
        // The Manager and the screenshot creator point at each other, so once the constructor has
        // run either one can reach the other.
        manager.screenshotCreatorScript = screenshotCreator;

        BuildCharacter();
        BuildBackground();
        BuildUI();
    }

    /// <summary>
    /// Builds one sheet of Frames new sprites named frame0, frame1 and so on, and records each
    /// sprite under the given sheet name. Because every sheet reuses the same sprite names, a name
    /// alone cannot tell sheets apart, so Show looks the sprite up in sheetOf instead. For example,
    /// Sheet("hair2") yields twelve sprites, each mapped to "hair2".
    /// </summary>
    Sprite[] Sheet(string sheet)
    {
        var sprites = Enumerable.Range(0, Frames).Select(i => new Sprite { name = "frame" + i }).ToArray();
        foreach (var sprite in sprites)
        {
            sheetOf[sprite] = sheet;
        }

        return sprites;
    }

    /// <summary>
    /// Fills the parts and outlines slot by slot in the order of Slots, so index 0 is the hat slot
    /// and index 13 the legL slot in both arrays. With 14 entries in Slots, each array holds 14
    /// objects.
    /// </summary>
    void BuildCharacter()
    {
        manager.character = new GameObject("Character");
        manager.bodyParts = new GameObject[Slots.Length];
        manager.outlineColorBodyParts = new GameObject[Slots.Length];
        for (var slot = 0; slot < Slots.Length; slot++)
        {
            var (array, part, count) = Slots[slot];
            var sprites = Sheet(array);
            // Stores the sheet in the public Manager field named by the slot's array name.
            // GetField returns null for a name with no such public field, and calling SetValue on
            // that null throws.
            typeof(Manager).GetField(array).SetValue(manager, sprites);
            for (var i = 0; i < count; i++)
            {
                // Registers count further sheets for the part, each under "Characters/" plus the
                // part name and index. For eyes, with count 24, the keys run from Characters/eyes0
                // to Characters/eyes23.
                Resources.Add("Characters/" + part + i, Sheet(part + i));
            }

            var bodyPart = Child(manager.character, "slot" + slot);
            var renderer = bodyPart.AddComponent<SpriteRenderer>();
            // The part starts on frame0 of the slot's array sheet, not on one of the numbered part
            // sheets.
            renderer.sprite = sprites[0];
            // Each part gets a new material named after its part, so Show reads one separate set
            // of colours per slot from renderer.material.
            renderer.material = new Material { name = part };
            bodyPart.AddComponent<Animator>();
            bodyPart.AddComponent<ReskinAnimation>();
            // The outline is a child of the part object and starts on the same sprite. It has its
            // own Animator so it can take the same triggers as the part.
            var outline = Child(bodyPart, "outline");
            var outlineRenderer = outline.AddComponent<SpriteRenderer>();
            outlineRenderer.sprite = sprites[0];
            outlineRenderer.material = new Material { name = "outline" };
            outline.AddComponent<Animator>();
            outline.AddComponent<SpriteOutline>();
            // The part and its outline go in at the same slot index, which Update's animation
            // loops and Show both rely on.
            manager.bodyParts[slot] = bodyPart;
            manager.outlineColorBodyParts[slot] = outline;
        }
    }

    /// <summary>
    /// Creates three background sprites and three materials, named background0 to background2. The
    /// background renderer itself is given no sprite here.
    /// </summary>
    void BuildBackground()
    {
        manager.background = new GameObject("Background").AddComponent<SpriteRenderer>();
        manager.backgrounds = Enumerable.Range(0, 3).Select(i => new Sprite { name = "background" + i }).ToArray();
        manager.backgroundMaterials = Enumerable.Range(0, 3).Select(i => new Material { name = "background" + i }).ToArray();
    }

    void BuildUI()
    {
        var canvas = new GameObject("Canvas", typeof(RectTransform));
        // Every public Manager field whose type is a Component from the UnityEngine.UI namespace
        // gets its own child of the canvas, named after the field and carrying a new component of
        // that field's type. This is what lets the listener lines below use fields such as
        // exportButton and the colour sliders directly.
        foreach (var field in typeof(Manager).GetFields().Where(f => typeof(Component).IsAssignableFrom(f.FieldType)
                     && f.FieldType.Namespace == "UnityEngine.UI"))
        {
            field.SetValue(manager, Child(canvas, field.Name).AddComponent(field.FieldType));
        }

        // Sixteen tabs are made: tabs 0 to 13 follow Slots, tab 14 holds the background buttons
        // and tab 15 the saved characters. Tab 2 gets Slots[2].count, 24 buttons named eyes0 to
        // eyes23. Tab 14 gets manager.backgrounds.Length, 3 buttons named background0 to
        // background2, and tab 15 gets 0.
        manager.tabs = new GameObject[16];
        for (var tab = 0; tab < 16; tab++)
        {
            manager.tabs[tab] = Child(canvas, "tab" + tab);
            var count = tab < Slots.Length ? Slots[tab].count : tab == 14 ? manager.backgrounds.Length : 0;
            for (var i = 0; i < count; i++)
            {
                Child(manager.tabs[tab], tab < Slots.Length ? Slots[tab].part + i : "background" + i).AddComponent<Button>();
            }
        }

        // Saved-character buttons are listed under tab 15, and Show prints the name of each child
        // of this parent as a saved character.
        manager.customizedCharacterButtonParent = Child(manager.tabs[15], "characters");
        // The saved-character button is built outside the canvas: a load button carrying a Text
        // label, and then a delete button. Click takes the first Button found under a saved
        // character as load and the second as delete, so this creation order must stay.
        manager.customizedCharacterButton = new GameObject("customizedCharacterButton", typeof(RectTransform));
        Child(Child(manager.customizedCharacterButton, "load").AddComponent<Button>().gameObject, "label").AddComponent<Text>();
        Child(manager.customizedCharacterButton, "delete").AddComponent<Button>();

        // Fifteen colour panels each get eight toggles, one for each of the eight colour slots a
        // part has.
        manager.colorIconPanels = new GameObject[15];
        for (var panel = 0; panel < 15; panel++)
        {
            manager.colorIconPanels[panel] = Child(canvas, "colorIconPanel" + panel);
            for (var i = 0; i < 8; i++)
            {
                Child(manager.colorIconPanels[panel], "color" + i).AddComponent<Toggle>();
            }
        }

        // Two palettes each get a ColorPicker linked to the Manager. The first has five opaque
        // swatches, and the second has four, the last of them a half-transparent grey.
        manager.palettes = new GameObject[2];
        for (var palette = 0; palette < 2; palette++)
        {
            manager.palettes[palette] = Child(canvas, "palette" + palette);
            var picker = manager.palettes[palette].AddComponent<ColorPicker>();
            picker.manager = manager;
            picker.swatches = palette == 0
                ? new[] { Color.white, Color.black, new Color(1f, 0f, 0f), new Color(0f, 1f, 0f), new Color(0f, 0f, 1f) }
                : new[] { new Color(1f, 1f, 0f), new Color(0f, 1f, 1f), new Color(1f, 0f, 1f), new Color(0.5f, 0.5f, 0.5f, 0.5f) };
            // Only palette 0 starts active. The pick command picks from the palette at
            // manager.currentColorPalette, whichever one that is.
            manager.palettes[palette].SetActive(palette == 0);
        }

        // Update reads the Text child made here as the path label, and gates the export button on
        // whether that text is empty.
        manager.destinationPathWarningText = Child(canvas, "destinationPathWarningText");
        Child(manager.destinationPathWarningText, "path").AddComponent<Text>();
        // These three panels start hidden, so at first Show lists none of them as open.
        manager.successffulyExportedPanel = Child(canvas, "successffulyExportedPanel");
        manager.successffulyExportedPanel.SetActive(false);
        manager.saveCustomCharacterMainPanel = Child(canvas, "saveCustomCharacterMainPanel");
        manager.saveCustomCharacterMainPanel.SetActive(false);
        manager.overwriteConfirmationCustomCharacterPanel = Child(canvas, "overwriteConfirmationCustomCharacterPanel");
        manager.overwriteConfirmationCustomCharacterPanel.SetActive(false);
        // The confirm button sits under the save panel, so it is active in the hierarchy, and
        // Click will press it, only while that panel is open.
        manager.confirmCustomCharacterSaveButton = Child(manager.saveCustomCharacterMainPanel, "confirmCustomCharacterSaveButton");
        manager.confirmCustomCharacterSaveButton.AddComponent<Button>().onClick.AddListener(manager.SaveCustomizedCharacter);

        // Each listener discards its event's own argument and calls a Manager method. Each colour
        // slider passes the name of its own channel.
        manager.PalettesMenuDropdown.onValueChanged.AddListener(_ => manager.ChangeColorPalette());
        manager.exportButton.onClick.AddListener(screenshotCreator.exportAsPNG);
        manager.hexColorCode.onEndEdit.AddListener(_ => manager.ConvertHexToColorAndApply());
        manager.redColorSlider.onValueChanged.AddListener(_ => manager.SetColorSlider("red"));
        manager.greenColorSlider.onValueChanged.AddListener(_ => manager.SetColorSlider("green"));
        manager.blueColorSlider.onValueChanged.AddListener(_ => manager.SetColorSlider("blue"));
        manager.alphaColorSlider.onValueChanged.AddListener(_ => manager.SetColorSlider("alpha"));
        manager.redColorInputField.onEndEdit.AddListener(_ => manager.SetSliderInputFieldColorRed());
        manager.greenColorInputField.onEndEdit.AddListener(_ => manager.SetSliderInputFieldColorGreen());
        manager.blueColorInputField.onEndEdit.AddListener(_ => manager.SetSliderInputFieldColorBlue());
        manager.alphaColorInputField.onEndEdit.AddListener(_ => manager.SetSliderInputFieldColorAlpha());
        // Every InputField field whose name contains "Layer" gets a listener that reorders that
        // part's layer. Each lambda captures its own part, because a foreach loop makes a fresh
        // variable on every pass.
        foreach (var field in typeof(Manager).GetFields().Where(f => f.FieldType == typeof(InputField) && f.Name.Contains("Layer")))
        {
            // "LayerInput" is removed before "Layer". A field named hatLayerInput gives hat, while
            // the reverse order would leave hatInput.
            var part = field.Name.Replace("LayerInput", "").Replace("Layer", "");
            ((InputField)field.GetValue(manager)).onEndEdit.AddListener(_ => manager.ChangeLayerOrder(part));
        }
    }

    /// <summary>
    /// A child made under a parent with a RectTransform gets one too, so everything built under the
    /// canvas stays a UI object. Under any other parent the child gets a plain Transform. The child
    /// is parented at once and returned, so calls can be nested.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        var child = parent.transform is RectTransform ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }
}
