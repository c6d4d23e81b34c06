using UnityEngine;

[ExecuteInEditMode]
public class SpriteOutline : MonoBehaviour
{
    public Color color = Color.white;
    SpriteRenderer spriteRenderer;

    /// <summary>
    /// Works in edit mode as well.
    /// </summary>
    void OnEnable()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        UpdateOutline(true);
    }

    void OnDisable()
    {
        UpdateOutline(false);
    }

    // Update is called once per frame
    void Update()
    {
        UpdateOutline(true);
    }

    /// <summary>
    /// Sets the outline values on this renderer only, leaving the shared material untouched.
    /// </summary>
    void UpdateOutline(bool outline)
    {
        var mpb = new MaterialPropertyBlock();
        spriteRenderer.GetPropertyBlock(mpb);
        mpb.SetFloat("_Outline", outline ? 1f : 0f);
        mpb.SetColor("_OutlineColor", color);
        spriteRenderer.SetPropertyBlock(mpb);
    }
}
