/*
 * Shows sprites[i] on the image; an index outside the array throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardIcon : MonoBehaviour
{
    public Image icon;

    public Sprite[] sprites;

    public void SetIconSprite(int i)
    {
        icon.sprite = sprites[i];
    }
}
