/*
 * Draws text with a drop shadow by putting two texts with the same settings under one root object:
 * the front one in the given colour and a black copy offset 0.3 right, 0.3 down and 0.1 back.
 * Setting Text writes both so they always match, while reading it returns the front one only.
 * Moving or scaling the root moves both together.
 */
using UnityEngine;

/// <summary>
/// Text with a drop shadow: st is the text, st1 the dark copy just behind it. Both show the same
/// string and sit under one object.
/// </summary>
public class DJText
{
    public SpriteText st;
    public SpriteText st1;
    private GameObject mRoot;

    public DJText(GameObject parent, Vector3 localWorldPos, string debugName, string textInfo, Color theColor,
        FontSize theSize, SpriteText.Anchor_Pos anchor, SpriteText.Alignment_Type alignment, int textMaxLength,
        float closing)
    {
        mRoot = ComUICtrl.CreateObj(parent, localWorldPos, debugName);
        // Rotation and scale start unchanged, so the shadow's 0.3 offset stays in the root's
        // unscaled units.
        mRoot.transform.localRotation = Quaternion.identity;
        mRoot.transform.localScale = Vector3.one;
        st = ComUICtrl.CreatText(mRoot, Vector3.zero, debugName, textInfo, theColor, theSize, anchor, alignment,
            textMaxLength, closing);
        // The larger z puts the shadow behind the front text.
        st1 = ComUICtrl.CreatText(mRoot, new Vector3(0.3f, -0.3f, 0.1f), debugName + "Shadow", textInfo, Color.black,
            theSize, anchor, alignment, textMaxLength, closing);
    }

    public string Text
    {
        get { return st.Text; }
        set
        {
            st.Text = value;
            st1.Text = value;
        }
    }

    public GameObject gameObject
    {
        get { return mRoot; }
    }

    public Transform transform
    {
        get { return mRoot.transform; }
    }

    public Vector3 LocalScale
    {
        get { return mRoot.transform.localScale; }
        set { mRoot.transform.localScale = value; }
    }

    public Vector3 LocalPosition
    {
        get { return mRoot.transform.localPosition; }
        set { mRoot.transform.localPosition = value; }
    }
}
