/*
 * Pairs a StateButton with an optional shadowed label and passes the callback, enabling, object,
 * transform and state calls straight through to the button. The label is made as a child of the
 * button, centred and at z -1, in front of it.
 */
using UnityEngine;

/// <summary>
/// A state button (Btn) with a shadowed label (spriteText) on it.
/// </summary>
public class TexStateButton
{
    public StateButton Btn;
    public DJText spriteText;

    public TexStateButton(GameObject parent, Vector3 localWorldPos, string textureName, System.Action method,
        string btnText, FontSize fontSize, int maxTextWidth, float closing, bool forceText)
    {
        // The button itself gets an empty text; the visible text is the DJText child made below.
        Btn = ComUICtrl.CreateStateButton(parent, localWorldPos, textureName, method, string.Empty, fontSize,
            maxTextWidth);
        // Without forceText an empty label is not made.
        if (forceText || string.IsNullOrEmpty(btnText) == false)
        {
            spriteText = ComUICtrl.CreateTextDJ(Btn.gameObject, new Vector3(0, 0, -1), "Text", btnText, Color.white,
                fontSize, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, maxTextWidth,
                closing);
        }
    }

    public System.Action ButtonCallBack
    {
        get { return Btn.ButtonCallBack; }
        set { Btn.ButtonCallBack = value; }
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

    public void SetButtonState(StateButton.BUTTON_STATE state)
    {
        Btn.SetButtonState(state);
    }

    /// <summary>
    /// Takes a raw number as well, so states past HIGHLIGHT (the texture name + "_n") can be set.
    /// </summary>
    public void SetButtonState(int state)
    {
        Btn.SetButtonState(state);
    }
}
