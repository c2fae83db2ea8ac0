using UnityEngine;

/// <summary>
/// A texture button (Btn) with a shadowed label (spriteText) on it.
/// </summary>
public class TexButton
{
    public ImageButton Btn;
    public DJText spriteText;

    public TexButton(GameObject parent, Vector3 localWorldPos, System.Action method, string btnText,
        SpriteText.Anchor_Pos anchor, SpriteText.Alignment_Type align, string textureName, FontSize fontSize,
        int maxWidth, bool forceText, float btnAreaOfTexScale, float closing)
    {
        Btn = ComUICtrl.CreateImageButton(parent, localWorldPos, textureName, method, string.Empty, anchor, align,
            maxWidth, btnAreaOfTexScale);
        // Without forceText an empty label is not made.
        if (forceText || string.IsNullOrEmpty(btnText) == false)
        {
            spriteText = ComUICtrl.CreateTextDJ(Btn.gameObject, new Vector3(0, 0, -1), "Text", btnText, Color.white,
                fontSize, anchor, align, maxWidth, closing);
        }
    }

    public System.Action ButtonCallBack
    {
        get { return Btn.ButtonCallBack; }
        set { Btn.ButtonCallBack = value; }
    }

    public string Text
    {
        get { return spriteText == null ? string.Empty : spriteText.Text; }
        set { spriteText.Text = value; }
    }

    public bool controlIsEnabled
    {
        get { return Btn.controlIsEnabled; }
        set { Btn.controlIsEnabled = value; }
    }

    public GameObject gameObject
    {
        get { return Btn.gameObject; }
    }

    public Transform transform
    {
        get { return Btn.transform; }
    }

    /// <summary>
    /// Scales the image and its tap area but not the label.
    /// </summary>
    public Vector3 StableScale
    {
        set
        {
            Btn.texture.transform.localScale = value;
            Btn.FitArea();
        }
    }

    /// <summary>
    /// Mirrors the image left to right.
    /// </summary>
    public void Flip()
    {
        Btn.texture.transform.Rotate(0f, 180f, 0f);
    }

    public void SetGray()
    {
        Btn.SetGray();
    }

    public void SetCommon()
    {
        Btn.SetCommon();
    }
}
