using UnityEngine;

/// <summary>
/// One segment of a bar: a texture filled to SetLine's fraction and tinted by SetColor.
/// </summary>
public class ColorDivider : MonoBehaviour
{
    private ImageProgressBar mBar;

    public void Init(string textureName)
    {
        mBar = ComUICtrl.CreatUIProgressBarBtn(gameObject, Vector3.zero, textureName, 0);
    }

    public void SetLine(float percent)
    {
        mBar.ProgressValue = percent;
    }

    public void SetColor(Color color)
    {
        mBar.texture.setColor(color);
    }
}
