using UnityEngine;

/// <summary>
/// A sprite showing one texture, or a part of it, loaded by name through GoblinRes. The texture is
/// released when the sprite is destroyed or given another one.
/// </summary>
public class AsyncTextureSprite : MonoBehaviour
{
    private int mTexId;
    private Rect mSrcTexRect;
    private Renderer mRenderer;

    /// <summary>
    /// The part of the texture shown, in pixels.
    /// </summary>
    public Rect SrcTexRect
    {
        get { return mSrcTexRect; }
    }

    public void Start()
    {
        if (mRenderer != null)
        {
            return;
        }
        mRenderer = GetComponent<Renderer>();
        if (mRenderer == null)
        {
            mRenderer = gameObject.AddComponent<MeshRenderer>();
        }
    }

    public void setDynamicTexture(string textureName, Rect? srcRect = null)
    {
        Start();
        int oldId = mTexId;
        // Without a name the sprite shows no texture until it is given one.
        mTexId = string.IsNullOrEmpty(textureName) ? 0 : GoblinRes.Inst.CreateTexture(textureName);
        if (oldId > 0)
        {
            GoblinRes.Inst.ReleaseTexture(oldId);
        }
        mRenderer.material.mainTexture = GoblinRes.Inst.GetTextureById(mTexId);
        SetRect(srcRect.HasValue ? srcRect.Value : GoblinRes.Inst.GetTextureRectById(mTexId));
    }

    public void SetRect(Rect rect)
    {
        mSrcTexRect = rect;
    }

    public void Hide(bool hide)
    {
        Start();
        mRenderer.enabled = !hide;
    }

    /// <summary>
    /// Sets the colour at once, or fades to it over fadeTime seconds.
    /// </summary>
    public void setColor(Color color, float fadeTime = 0)
    {
        Start();
        if (fadeTime <= 0)
        {
            mRenderer.material.color = color;
        }
        else
        {
            iTween.ColorTo(gameObject, iTween.Hash("color", color, "time", fadeTime));
        }
    }

    void OnDestroy()
    {
        if (mTexId > 0)
        {
            GoblinRes.Inst.ReleaseTexture(mTexId);
            mTexId = 0;
        }
    }
}
