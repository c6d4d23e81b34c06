// The host's part: runs the frame loop and turns each typed line into the UI event, key press or
// typing that a user makes, followed by one frame. See README.md for the commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public partial class CharacterScene
{
    /// <summary>
    /// These are the eight shader colour names Colours reads, in this listed order. Each colours
    /// field in Show's output therefore starts with Color3_DD and ends with Color8_88.
    /// </summary>
    static readonly string[] ShaderColors =
        { "Color3_DD", "Color4_CC", "Color5_BB", "Color6_AA", "Color1_FF", "Color2_EE", "Color7_99", "Color8_88" };

    /// <summary>
    /// Builds a fresh scene and runs one frame before reading any command. It then handles one line
    /// at a time until the engine reports a quit request or the input ends.
    /// </summary>
    public static void Main()
    {
        Engine.NewScene();
        var scene = new CharacterScene();
        Engine.RunFrame();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            scene.Execute(line);
        }
    }

    /// <summary>Carries out one command line, then runs its frame (or frames).</summary>
    public void Execute(string line)
    {
        // Empty entries are removed, so repeated spaces make no empty words. A blank line gives no
        // words at all, FirstOrDefault then returns null, and only the frame runs.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // By default a command runs one frame with no keys held.
        var keys = new KeyCode[0];
        var frames = 1;
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "show":
                    Console.Write(Show());
                    break;
                case "frames":
                    // For example, "frames 10" runs one frame and then nine more, ten in all.
                    frames = int.Parse(words[1]);
                    break;
                case "key":
                    // Each word after "key" must be a KeyCode name. For example, "key LeftShift A"
                    // passes both keys to the frame run after this command.
                    keys = words.Skip(1).Select(Enum.Parse<KeyCode>).ToArray();
                    break;
                case "pick":
                    // The index is passed to the picker of whichever palette currentColorPalette
                    // selects.
                    manager.palettes[manager.currentColorPalette].GetComponent<ColorPicker>().PickColor(int.Parse(words[1]));
                    break;
                case "set":
                    // The value is the rest of the line joined again with single spaces, so a
                    // value can contain spaces.
                    Set(words[1], string.Join(" ", words.Skip(2)));
                    break;
                case "click":
                    // A third word of exactly "delete" picks a saved character's delete button.
                    // Any other third word, or none, picks load.
                    Click(words[1], words.Length > 2 && words[2] == "delete");
                    break;
                default:
                    // Any other first word is taken as the name of a public Manager method, with
                    // the rest of the line as its argument.
                    Call(words[0], string.Join(" ", words.Skip(1)));
                    break;
            }
        }
        catch (Exception e)
        {
            // A failure is printed rather than thrown, and the frame still runs afterwards.
            // Reflection wraps an exception thrown inside the called method in a
            // TargetInvocationException, so its inner message is shown.
            Console.WriteLine("error: " + ((e as TargetInvocationException)?.InnerException ?? e).Message);
        }

        // The command's keys go to the first frame only, and the remaining frames run without
        // them.
        Engine.RunFrame(keys);
        Engine.RunFrames(frames - 1);
    }

    /// <summary>Calls a public method of the Manager as the scene's UI event would.</summary>
    void Call(string method, string argument)
    {
        // Finds the public method by its exact name, then converts the same argument text to the
        // type of each parameter using the invariant culture. A method with no parameters ignores
        // the argument. For one taking an int, "3" becomes 3, and text that cannot be converted
        // throws before the call.
        var target = typeof(Manager).GetMethod(method) ?? throw new ArgumentException("no command " + method);
        var parameters = target.GetParameters()
            .Select(p => Convert.ChangeType(argument, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        target.Invoke(manager, parameters);
    }

    /// <summary>Types into an InputField, or moves a Slider or Dropdown, raising its event.</summary>
    void Set(string field, string value)
    {
        // An unknown field name gives null and falls to the default case. An InputField has its
        // text set and its end-of-edit event raised by hand. A Slider or Dropdown is moved through
        // its value setter, which raises its own change event.
        switch (typeof(Manager).GetField(field)?.GetValue(manager))
        {
            case InputField input:
                input.text = value;
                input.onEndEdit.Invoke(value);
                break;
            case Slider slider:
                // Slider values are read with the invariant culture, so "0.5" always means one
                // half.
                slider.value = float.Parse(value, CultureInfo.InvariantCulture);
                break;
            case Dropdown dropdown:
                dropdown.value = int.Parse(value);
                break;
            default:
                throw new ArgumentException("no field to set: " + field);
        }
    }

    /// <summary>Clicks a Manager button that can be clicked now, or a saved character's load or delete button.</summary>
    void Click(string name, bool delete)
    {
        // The name is first tried as a Manager field holding either a Button or a GameObject with
        // a Button on it.
        var value = typeof(Manager).GetField(name)?.GetValue(manager);
        var button = value as Button ?? (value as GameObject)?.GetComponent<Button>();
        if (button == null)
        {
            var buttons = manager.customizedCharacterButtonParent.transform.Find(name)?.GetComponentsInChildren<Button>()
                          ?? throw new ArgumentException("no button " + name);
            // Otherwise the name is looked up as a saved character under the list parent. Its
            // first Button is load and its second is delete.
            button = buttons[delete ? 1 : 0];
        }

        // A button is pressed only if it is interactable and active in the hierarchy, as a user
        // could press it. For example, export is refused while the path label is empty.
        if (button.interactable && button.gameObject.activeInHierarchy)
        {
            button.onClick.Invoke();
        }
        else
        {
            Console.WriteLine(name + " can't be clicked now");
        }
    }

    /// <summary>The scene as text, since the renderer draws nothing.</summary>
    public string Show()
    {
        // Writes one line per body part slot, then single lines for the outline colour,
        // background, camera, labels, open tab and colour panel, open panels and saved characters.
        var text = new StringBuilder();
        for (var slot = 0; slot < manager.bodyParts.Length; slot++)
        {
            var part = manager.bodyParts[slot];
            var renderer = part.GetComponent<SpriteRenderer>();
            var position = part.transform.position;
            text.AppendLine(FormattableString.Invariant(
                $"slot {slot}: sheet {part.GetComponent<ReskinAnimation>().spriteSheetName}, sprite {renderer.sprite.name} of {sheetOf[renderer.sprite]}, position ({position.x:0.###}, {position.y:0.###}), layer {renderer.sortingOrder}, flipX {renderer.flipX}, trigger {part.GetComponent<Animator>().lastTrigger}, colours {Colours(renderer.material)}"));
        }

        var background = manager.background;
        // The outline colour is read from the slot 0 outline material only.
        text.AppendLine("outline colour: " + ColorUtility.ToHtmlStringRGBA(manager.outlineColorBodyParts[0].GetComponent<SpriteRenderer>().material.GetColor("_Color")));
        text.AppendLine("background: " + background.sprite.name + (background.enabled ? "" : " (hidden)") + ", colours " + Colours(background.material));
        text.AppendLine(FormattableString.Invariant($"camera size: {camera.orthographicSize:0.###}"));
        text.AppendLine("part label: " + manager.bodyPartNameUI.text);
        text.AppendLine("path label: " + manager.destinationPathWarningText.GetComponentInChildren<Text>().text + (manager.exportButton.interactable ? "" : " (export disabled)"));
        // FindIndex gives -1 when no tab, or no colour panel, is active.
        text.AppendLine("open tab: " + Array.FindIndex(manager.tabs, tab => tab.activeSelf) + ", colour panel: " + Array.FindIndex(manager.colorIconPanels, panel => panel.activeSelf));
        var panels = new[] { manager.saveCustomCharacterMainPanel, manager.confirmCustomCharacterSaveButton, manager.overwriteConfirmationCustomCharacterPanel, manager.successffulyExportedPanel };
        // The confirm button is listed only while it and the save panel are both active.
        text.AppendLine("open panels: " + string.Join(", ", panels.Where(panel => panel.activeInHierarchy).Select(panel => panel.name)));
        text.AppendLine("my characters: " + string.Join(", ", Enumerable.Range(0, manager.customizedCharacterButtonParent.transform.childCount)
            .Select(i => manager.customizedCharacterButtonParent.transform.GetChild(i).name)));
        return text.ToString();
    }

    static string Colours(Material material)
    {
        // Each of the eight colours is written as eight RGBA hex digits, and the results are
        // joined with spaces.
        return string.Join(" ", ShaderColors.Select(name => ColorUtility.ToHtmlStringRGBA(material.GetColor(name))));
    }
}
