using UnityEngine;

/// <summary>
/// One colour palette. Picking a swatch hands its colour to the Manager, which applies it to the
/// part named by currentBodyPartSelected.
/// </summary>
public class ColorPicker : MonoBehaviour
{
    public Manager manager;
    public Color[] swatches;
    public Color newColor;
    public string currentBodyPartSelected = "";

    /// <summary>
    /// The click of swatch index.
    /// </summary>
    public void PickColor(int index)
    {
        newColor = swatches[index];
        manager.ChangeColor();
    }
}
