using UnityEngine;

/// <summary>
/// Swaps each child sprite for the same-named sprite from the chosen sheet after animation has set
/// it.
/// </summary>
public class ReskinAnimation : MonoBehaviour
{
    public string spriteSheetName;

    private void LateUpdate()
    {
        var animationSprites = Resources.LoadAll<Sprite>("Characters/" + spriteSheetName);
        var spriteRenderers = GetComponentsInChildren<SpriteRenderer>();
        foreach (var spriteRenderer in spriteRenderers)
        {
            var spriteName = spriteRenderer.sprite.name;
            var newSprite = System.Array.Find(animationSprites, item => item.name == spriteName);
            // Sprites without a same-named match in the sheet keep their current sprite.
            if (newSprite) spriteRenderer.sprite = newSprite;
        }
    }
}
