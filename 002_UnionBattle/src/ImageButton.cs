using UnityEngine;

/// <summary>
/// A button drawn as one texture (its child "texture"), with an optional label. The tap area is
/// the texture's size times BtnAreaOfTexScale.
/// </summary>
public class ImageButton : UIButton
{
    public AsyncTextureSprite texture;
    public int textMaxLength = 100;
    public bool UseDefaultEffect = true;
    protected float mAreaScaleX = 1;
    protected float mAreaScaleY = 1;
    protected FontSize mFontSize = FontSize.None;

    public float BtnAreaOfTexScale
    {
        set { setBtnAreaOfTexScale(value, value); }
    }

    public void setBtnAreaOfTexScale(float scaleX, float scaleY)
    {
        mAreaScaleX = scaleX;
        mAreaScaleY = scaleY;
        FitArea();
    }

    public void setTexture(string textureName)
    {
        if (texture == null)
        {
            texture = ComUICtrl.CreateAsyncTextureSprite(gameObject, Vector3.zero, textureName);
            texture.name = "texture";
        }
        else
        {
            texture.setDynamicTexture(textureName);
        }
        FitArea();
    }

    public void SetTextureDynamic(string textureName)
    {
        setTexture(textureName);
    }

    /// <summary>
    /// Sizes the tap area to the texture, in local units, with the texture's own scale.
    /// </summary>
    public void FitArea()
    {
        if (texture == null)
        {
            return;
        }
        Rect rect = texture.SrcTexRect;
        Vector3 scale = texture.transform.localScale;
        SetSize(rect.width / UIManager.ScreenPos2LocalPos * scale.x * mAreaScaleX,
            rect.height / UIManager.ScreenPos2LocalPos * scale.y * mAreaScaleY);
    }

    public void setText(string text)
    {
        if (spriteText == null)
        {
            spriteText = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -1), "Text", text, Color.white,
                mFontSize, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
                textMaxLength);
        }
        base.Text = text;
    }

    public override string Text
    {
        get { return base.Text; }
        set { setText(value); }
    }

    public void setColor(Color color)
    {
        if (texture != null)
        {
            texture.setColor(color);
        }
    }

    public void SetGray()
    {
        ComUICtrl.SetGray(gameObject);
    }

    public void SetCommon()
    {
        ComUICtrl.SetComm(gameObject);
    }

    public override void Hide(bool hide)
    {
        base.Hide(hide);
        if (texture != null)
        {
            texture.Hide(hide);
        }
    }

    /// <summary>
    /// Drops the texture, leaving the button without an image.
    /// </summary>
    public void Delete()
    {
        if (texture != null)
        {
            Destroy(texture.gameObject);
            texture = null;
        }
    }
}
