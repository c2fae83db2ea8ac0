using UnityEngine;

/// <summary>
/// A bar texture cut to ProgressValue (0 to 1) of its width; the left edge stays where the full
/// bar's left edge is.
/// </summary>
public class ImageProgressBar : MonoBehaviour
{
    public AsyncTextureSprite texture;
    private Rect mFullRect;
    private float mValue = 1;

    public void setTexture(string textureName, ProgressBarType progressBarType)
    {
        if (texture == null)
        {
            texture = ComUICtrl.CreateAsyncTextureSprite(gameObject, Vector3.zero, textureName);
        }
        else
        {
            texture.setDynamicTexture(textureName);
        }
        mFullRect = texture.SrcTexRect;
        ProgressValue = mValue;
    }

    public float ProgressValue
    {
        get { return mValue; }
        set
        {
            mValue = Mathf.Clamp01(value);
            if (texture == null)
            {
                return;
            }
            float width = mFullRect.width * mValue;
            texture.SetRect(new Rect(mFullRect.x, mFullRect.y, width, mFullRect.height));
            texture.transform.localPosition = new Vector3(-(mFullRect.width - width) / 2 / UIManager.ScreenPos2LocalPos, 0);
        }
    }

    /// <summary>
    /// Where the filled part ends, in the bar's local units.
    /// </summary>
    public Vector3 RightEdge
    {
        get { return new Vector3((mFullRect.width * mValue - mFullRect.width / 2) / UIManager.ScreenPos2LocalPos, 0); }
    }
}
