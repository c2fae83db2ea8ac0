/*
 * Builds the game's shared UI pieces in code: text, buttons, backgrounds, scroll lists, text
 * fields, dialogs, reward tiles, VIP markers and cut-out overlays, each placed under a caller's
 * GameObject at a local position. Most builders go through a few primitives. CreatText takes text
 * objects from a shared pool, CreateImageButton and CreateTexButton make buttons, CreateComponent
 * makes a bare object holding one component, and Goblin.CreateSimple places images. Pixel sizes
 * become local units by dividing by UIManager.ScreenPos2LocalPos, and branches on
 * GameConfig.Language adjust positions, spacing and font sizes. Dialog buttons destroy their
 * dialog before they run the caller's callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

public class ComUICtrl
{
    /// <summary>
    /// Shared 1.2 factor with three uses: the default line spacing in CreatText (except for Thai),
    /// the width multiplier for the hit areas CreateButtonText lays over text segments, and the
    /// star scale in the private CreateHuFu.
    /// </summary>
    public const float ListItemSpacing = 1.2f;

    /// <summary>
    /// Resource folder prefix for CreatBtn prefabs and for the two pool prefabs below. Static
    /// fields initialise in text order, so this field must stay above the pool fields that read it.
    /// </summary>
    public static string CommonPath = "Common/";
    /// <summary>
    /// Prefix that the prefab overload of CreatUITextField adds to its prefab name before
    /// Resources.Load.
    /// </summary>
    public static string TextFieldPath = "LoadingTextField/";

    public static string gUnlockIcon = "comm/ico_unlock";
    public static string gLockIcon = "comm/ico_lock";

    /// <summary>
    /// Computed once during type initialisation. Worked: 93 → "5D", 254 → "FE", 56 → "38", so the
    /// value is "[#5DFE38]".
    /// </summary>
    public static string ColorGreen = ColorTransform(93, 254, 56);

    #region // Font Size

    /// <summary>
    /// Twelve per-index text scale factors. Index 6 is 0.9, index 11 is 1.1, and every other entry
    /// is 1.
    /// </summary>
    public static readonly float[] TEXTSCALE = new float[] {1, 1f, 1f, 1f, 1f, 1f, 0.9f, 1f, 1f, 1f, 1f, 1.1f};

    /// <summary>
    /// Maps a FontSize to the uniform scale that CreatText applies to a text object's transform.
    /// Only SHI (0.8), PETTY (0.9), BTN (1) and TITLE (1.1) have cases. Every other value, such as
    /// None, SML, MID, BETWEEN or ENMIDTOONE, falls through to 1.
    /// </summary>
    public static float getFontSize(FontSize fontSize)
    {
        switch (fontSize)
        {
            case FontSize.SHI:
                return 0.8f;
            case FontSize.PETTY:
                return 0.9f;
            case FontSize.BTN:
                return 1f;
            case FontSize.TITLE:
                return 1.1f;

        }

        return 1f;
    }

    #endregion

    #region // TextObjectPool

    /// <summary>
    /// Pool of text prefabs with an initial count of 0. Resources.Load runs when the class is first
    /// touched, so the prefab must already exist under the Common folder at that moment. CreatText
    /// draws every SpriteText it returns from this pool.
    /// </summary>
    public static GameObjectPool TextObjectPool
        = new GameObjectPool(Resources.Load(CommonPath + "TextObj20") as GameObject, 0);

    /// <summary>
    /// Pool of async texture sprite prefabs, filled the same way. CreateAsyncTextureSprite takes
    /// objects from it.
    /// </summary>
    public static GameObjectPool TextureObjectPool
        = new GameObjectPool(Resources.Load(CommonPath + "AsyncTectureSprite") as GameObject, 0);

    #endregion

    /// <summary>
    /// Instantiates a resource by path. The as cast yields null when the loaded object is not a
    /// GameObject.
    /// </summary>
    private static UnityEngine.GameObject Creat(string objPath)
    {
        return GameObject.Instantiate(Resources.Load(objPath)) as GameObject;
    }

    #region //通用控件

    /// <summary>
    /// Loads a button prefab from the Common folder and parents it under parent with identity
    /// rotation and unit scale. It then gives the button a label one unit in front (z −1) and wires
    /// method as the click callback.
    /// </summary>
    static public UIButton CreatBtn(GameObject parent, Vector3 pos, string prefabName, System.Action method,
        string debugName, string btnText)
    {
        UnityEngine.Object obj = Resources.Load(CommonPath + prefabName);
        GameObject child = GameObject.Instantiate(obj) as GameObject;
        child.transform.parent = parent.transform;
        child.name = debugName;
        child.transform.localPosition = pos;
        child.transform.localRotation = Quaternion.identity;
        child.transform.localScale = Vector3.one;
        UIButton btn = child.GetComponent<UIButton>();
        // The label is created left-aligned and then switched to Middle_Center and Center on the
        // next lines, so the final label is centred on the button.
        SpriteText st = CreatText(child, new Vector3(0, 0, -1), debugName + "Text", btnText, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        btn.spriteText = st;
        st.Anchor = SpriteText.Anchor_Pos.Middle_Center;
        st.alignment = SpriteText.Alignment_Type.Center;
        btn.ButtonCallBack = method;
        return btn;
    }

    /// <summary>
    /// Loads prefabName as a full resource path, with no CommonPath prefix. Only parent, name and
    /// position are set, so the prefab keeps its own rotation and scale.
    /// </summary>
    static public UISlider CreatUiSlider(GameObject parent, Vector3 pos, string prefabName, string debugName)
    {
        UnityEngine.Object obj = Resources.Load(prefabName);
        GameObject child = GameObject.Instantiate(obj) as GameObject;
        child.transform.parent = parent.transform;
        child.name = debugName;
        child.transform.localPosition = pos;
        UISlider BarSlider = child.GetComponent<UISlider>();
        return BarSlider;
    }

    static public void CreatGongGao(GameObject parentObj, Vector3 pos)
    {
        CreateComponent<GongGaoMarqueeEffect>(parentObj.transform, pos);
    }

    #region // BlackBg

    /// <summary>
    /// Full-screen black cover: scale 20 × 30, which CreateBg multiplies by 4 to give 80 × 120.
    /// </summary>
    static public ImageButton CreatBlackBgFullScreen(GameObject parent, Vector3 pos = default(Vector3), float colorA = 1)
    {
        return CreatBlackBg(parent, pos, 20, 30, colorA);
    }

    /// <summary>
    /// Ignores pos and uses the same fixed position and 20 × 27.5 scale as CreatBlackNoBottom.
    /// color is applied after CreateBg's alpha tint, so color's own alpha is the one set last.
    /// </summary>
    static public void CreatBgFullScreenWithColor(GameObject parent, Vector3 pos, float colorA, Color color)
    {
        ImageButton img = CreatBlackBg(parent, new Vector3(0, 9.27f, 14f), 20, 27.5f, colorA);
        img.setColor(color);
    }

    static public ImageButton CreatBlackNoBottom(GameObject parent, float colorA)
    {
        return CreatBlackBg(parent, new Vector3(0, 9.27f, 14f), 20, 27.5f, colorA);
    }

    static public ImageButton CreatBlackNoBottomAndTop(GameObject parent, float colorA)
    {
        // Shorter 22.9 scale, centred lower at y −5.94, so the cover leaves both a top and a
        // bottom band uncovered.
        return CreatBlackBg(parent, new Vector3(0, -5.935074f, 14f), 20, 22.9f, colorA);
    }

    /// <summary>
    /// Common builder for the black and white covers. It makes an image button with no callback and
    /// tints it white at alpha colorA, so the texture's own colour shows through. Scale is
    /// multiplied by 4, so the defaults 20 and 30 give 80 × 120. isCollider sets whether the cover
    /// takes input, which lets a cover block clicks to what is behind it.
    /// </summary>
    static public ImageButton CreateBg(GameObject parent, string path, Vector3 pos, float scaleX = 20, float scaleY = 30,
        float colorA = 1, bool isCollider = true)
    {
        ImageButton img = ComUICtrl.CreateImageButton(parent, pos, path, null, string.Empty,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1.0f);
        img.setColor(new Color(1, 1, 1, colorA));
        img.transform.localScale = new Vector3(scaleX * 4f, scaleY * 4f,
            1);
        img.controlIsEnabled = isCollider;
        img.UseDefaultEffect = false;
        return img;
    }

    static public ImageButton CreatBlackBg(GameObject parent, Vector3 pos, float scaleX = 20, float scaleY = 30,
        float colorA = 1, bool isCollider = true)
    {
        return CreateBg(parent, "blackwhite/black", pos, scaleX, scaleY, colorA, isCollider);
    }

    static public ImageButton CreatWhiteBg(GameObject parent, Vector3 pos, float scaleX = 20, float scaleY = 30,
        float colorA = 1, bool isCollider = true)
    {
        return CreateBg(parent, "blackwhite/white", pos, scaleX, scaleY, colorA, isCollider);
    }

    #endregion

    /// <summary>
    /// Two half-width background pieces under a new root. Each piece's Rect is width/2 by height,
    /// scaled by ScreenPos2LocalPos. The pieces are centred at ±width/4 (plus 0.5), so each one
    /// fills its own half.
    /// </summary>
    public static GameObject CreateFadeBg(GameObject parent, float width, float height)
    {
        GameObject root = CreateObj(parent, new Vector3(0, 0, 0), "fadeBgObj");
        Rect rect = new Rect(0, 0, width / 2 * UIManager.ScreenPos2LocalPos, height * UIManager.ScreenPos2LocalPos);
        //LeftTextBg
        Goblin leftGb = Goblin.CreateSimple(root.transform, gbd_comm.TextBackRight, rect, "leftTextBg");
        leftGb.transform.localPosition = new Vector3(-width / 4 + 0.5f, 0);
        Goblin rightGb = Goblin.CreateSimple(root.transform, gbd_comm.TextBackLeft, rect, "rightTextBg");
        rightGb.transform.localPosition = new Vector3(width / 4 + 0.5f, 0);
        return root;
    }

    /// <summary>
    /// Lays four wall tiles of 168 × height side by side in the cyan or the green style.
    /// </summary>
    public static GameObject CreateWallBg(GameObject parent, Vector3 pos, bool isGreen = false, float height = 213)
    {
        string name = "WallObj_Cyan";
        GB_Goblin_Info info = gbd_CommonBg.WallBg_Cyan;
        if (isGreen)
        {
            name = "WallObj_Green";
            info = gbd_CommonBg.WallBg_Green;
        }
        GameObject root = CreateObj(parent, pos, name);

        // x of the first tile. Each pass adds 168 / ScreenPos2LocalPos, which is one tile width in
        // local units, so the four tiles join edge to edge.
        float width = -252f / UIManager.ScreenPos2LocalPos - 2.82F;

        for (int loop = 0; loop < 4; ++loop)
        {
            Goblin go = Goblin.CreateSimple(root.transform, info, new Rect(0, 0, 168f, height), "WallBg");
            go.transform.localPosition = new Vector3(width, 0, -1);
            width += 168f / UIManager.ScreenPos2LocalPos;
        }

        return root;
    }

    /// <summary>
    /// Invisible or tinted clickable area that covers rect, where rect.yMin is the top edge and y
    /// grows upward.
    /// </summary>
    static public UIButton CreateBGButton(GameObject parent, Rect rect, System.Action action, float alpha = 0)
    {
        const string BUTTON_RESOURCE = "blackwhite/black";
        // Centre of the rect: x = xMin + width/2 and y = yMin − height/2. It sits at z −0.5.
        ImageButton img = CreateImageButton(parent, new Vector3(rect.xMin + rect.width / 2, rect.yMin - rect.height / 2, -0.5f),
            BUTTON_RESOURCE, action, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1.0f);
        // Size comes from scale. The rect size is multiplied by ScreenPos2LocalPos / 8.
        img.transform.localScale = new Vector3(rect.width, rect.height, 1f) * UIManager.ScreenPos2LocalPos / 8f;
        img.setColor(new Color(1, 1, 1, alpha));
        img.UseDefaultEffect = false;
        return img;
    }

    #endregion

    /// <summary>
    /// Draws btnText and makes part of it clickable. SpriteText splits the text into "such"
    /// segments starting at startLetter for suchLength letters, which defaults to the whole string.
    /// For every segment with a positive width, an invisible UIButton is laid over it and an
    /// optional underline is drawn under it. All the buttons share method.
    /// </summary>
    public static SpriteText CreateButtonText(GameObject parent, Vector3 localWorldPos, System.Action method, string btnText, Color color,
        FontSize fontSize = FontSize.None, SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center,
        SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Left, int startLetter = 0, int? suchLength=null,
        float textMaxLength = 100f, bool isUnderline = false, Color? lineColor = null)
    {
        // An empty string is logged and returns null, and nothing is created.
        if (btnText.Equals(string.Empty))
        {
            MyDebug.LogError("This method will not accept empty string");
            return null;
        }
        if (!suchLength.HasValue)
        {
            suchLength = btnText.Length;
        }
        // The text starts empty so startLetter and suchLength are set before Text is assigned. The
        // segment lists SuchLettersSizeX and SuchStartPos are read after that assignment.
        SpriteText txt = CreatText(parent, localWorldPos, "Text", string.Empty, color, fontSize, anchor, align, textMaxLength);
        txt.startLetter = startLetter;
        txt.suchLength = suchLength.Value;
        txt.Text = btnText;
        // The loop runs over segment widths. Widths of 0 or less are skipped, and the loop stops
        // when the start-position list runs out, so the two lists never go out of step.
        for (int loop= 0; loop<txt.SuchLettersSizeX.Count; ++loop)
        {
            if (txt.SuchLettersSizeX[loop] <= 0)
                continue;
            if(loop>= txt.SuchStartPos.Count)
                break;
            // Centres the hit area on the segment. For a segment of width w, CalculateButtonPos(w,
            // 4.375, Upper_Left) gives (w/2, −2.1875), which is added to the segment's upper-left
            // start.
            Vector3 startPos = txt.SuchStartPos[loop] +
                               CalculateButtonPos(txt.SuchLettersSizeX[loop], 8.75f/2,
                                   SpriteText.Anchor_Pos.Upper_Left);
            UIButton button = ComUICtrl.CreateComponent<UIButton>(txt.transform,startPos);
            // The hit area is 1.2 times the segment width and 5.25 high, which makes it easier to
            // tap than the glyphs alone.
            button.SetSize(txt.SuchLettersSizeX[loop]*ListItemSpacing, 5.25f);
            button.ButtonCallBack = method;
            if (button.spriteMesh != null)
                button.spriteMesh.Hide(true);

            // The underline image sits below the segment start by half the font size divided by
            // 4.8, one unit in front. It is yellow unless lineColor is given, and its x-scale
            // follows the segment width.
            if (isUnderline)
            {
                Goblin go = Goblin.CreateSimple(txt.transform, startPos+new Vector3(0, -etFont.m_fontSize / 2 / 4.8f, -1),
                    "comm/bg_Fang4");
                go.SetCellColor(lineColor==null?Color.yellow:lineColor.Value, 0, 0);
                go.transform.localScale = new Vector3(txt.SuchLettersSizeX[loop] / 5f * UIManager.ScreenPos2LocalPos, 0.2f);
            }

            // Removing the MeshRenderer keeps the button's input but draws nothing, so only the
            // text shows.
            GameObject.Destroy(button.GetComponent<MeshRenderer>());
        }

        return txt;
    }

    /// <summary>
    /// Offset from a box's upper-left corner to its centre for a box x wide and y high. Only
    /// Upper_Left is handled. For example, (10, 4) gives (5, −2). Every other anchor returns zero.
    /// </summary>
    public static Vector3 CalculateButtonPos(float x, float y, SpriteText.Anchor_Pos anchor)
    {
        switch (anchor)
        {
            case SpriteText.Anchor_Pos.Upper_Left:
                return (Vector3) new Vector2(x/2, -y/2);
        }
        return (Vector3) Vector2.zero;
    }

    /// <summary>
    /// Button whose hit area matches the rendered text. The GameObject is built unparented, the
    /// label is created first, and SetSize uses the label's boundary. Only then is the object moved
    /// under parent with identity rotation and unit scale. Empty text is logged and returns null.
    /// </summary>
    public static UIButton CreateTextButton(GameObject parent, Vector3 localWorldPos, System.Action method, string btnText,
        SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Center)
    {
        if (btnText.Equals(string.Empty))
        {
            MyDebug.LogError("This method will not accept empty string");
            return null;
        }
        GameObject child = new GameObject(btnText);
        UIButton button = child.AddComponent<UIButton>();
        button.width = 100;
        SpriteText st = CreatText(child, new Vector3(0, 0, -1), "Text", btnText, Color.white, FontSize.None, anchor, align, 100, 0);
        button.spriteText = st;
        button.SetSize(st.boundary.x, st.boundary.y);
        GameObject.Destroy(button.GetComponent<MeshRenderer>());
        button.ButtonCallBack = method;
        button.transform.parent = parent.transform;
        button.transform.localPosition = localWorldPos;
        button.transform.localRotation = Quaternion.identity;
        button.transform.localScale = Vector3.one;
        return button;

    }

    //没有内容提示文本
    public static void CreatListNoItemTip(string tipText, UIScrollList list, float tipPosition = 0,
        bool isWantBtn = false, string btnName = " ", System.Action btnCallBack = null)
    {
        // Adds one list row saying the list has no items. The row container is created at root
        // level and handed to list.AddItem. It holds a half-transparent black band of scale 20 ×
        // 10, the yellow tip text at height tipPosition, and an optional button.
        UIListItemContainer con = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        CreatBlackBg(con.gameObject, new Vector3(0, 0, 0), 20, 10, 0.5f);
        CreatText(con.gameObject, new Vector3(0, tipPosition, -1), "tip",
            tipText, Color.yellow, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // The button sits at z −10, in front of the tip, and uses btnCallBack, which may be null.
        if (isWantBtn)
        {
            CreateTexButton(con.gameObject, new Vector3(0, 0, -10f), btnCallBack,
                btnName, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1, -1.5f);
        }

        list.AddItem(con.gameObject);
    }

    static public void CreatBiaoTiText(GameObject parent, Vector3 pos, string tipText)
    {
        CreatBiaoTiBase(parent, pos, tipText);
    }

    /// <summary>
    /// With a scroll list, the title gets a list container and is added as a list item. Without
    /// one, it stays a plain child of parent.
    /// </summary>
    static public void CreatListBiaoTiText(GameObject parent, string tipText, UIScrollList scrollList)
    {
        GameObject obj = CreatBiaoTiBase(parent, Vector3.zero, tipText);

        if (scrollList != null)
        {
            obj.AddComponent<UIListItemContainer>();
            scrollList.AddItem(obj);
        }
    }

    /// <summary>
    /// Passes its arguments through to TextureAnimation.SetData, whose parameter order (method and
    /// btnText first) differs from this method's.
    /// </summary>
    static public TextureAnimation CreateTexturesAnimation(GameObject parent, Vector3 localWorldPos, string texturePath, int frameRate, int frameTotal, bool canLoop = true, string btnText = "",
        System.Action method = null, bool comeBack = false)
    {
        TextureAnimation com = MyPanelBase.CreatePanel<TextureAnimation>(parent.transform, localWorldPos);
        com.SetData(method, btnText, texturePath, frameRate, frameTotal, canLoop, comeBack);
        return com;
    }

    static public SpriteSheet CreateSpriteSheet(GameObject parent, Vector3 localWorldPos, string texturePath, int frameTotal, bool canLoop = true, System.Action action = null)
    {
        SpriteSheet com = MyPanelBase.CreatePanel<SpriteSheet>(parent.transform, localWorldPos);
        com.SetData(texturePath, frameTotal, canLoop, false, action);
        return com;
    }

    /// <summary>
    /// Same as CreateSpriteSheet, except that looping is forced off, the fourth SetData flag is
    /// true, and callback is passed on.
    /// </summary>
    static public SpriteSheet CreateSpriteBackSheet(GameObject parent, Vector3 localWorldPos, string texturePath, int frameTotal, System.Action callback)
    {
        SpriteSheet com = MyPanelBase.CreatePanel<SpriteSheet>(parent.transform, localWorldPos);
        com.SetData(texturePath, frameTotal, false, true, callback);
        return com;
    }





    #region //TipText

    /// <summary>
    /// Title strip. The text is created empty and then given COMMON_TIP_COLOR as a prefix, so the
    /// tip shows in that tag's colour.
    /// </summary>
    public static GameObject CreatBiaoTiBase(GameObject parent, Vector3 pos, string tipText)
    {
        GameObject obj = Goblin.Create(parent.transform, "CommonBg/biaoti_bg", pos, gbd_CommonBg.biaoti_bg).gameObject;
        SpriteText text = CreatText(obj, new Vector3(0, 0, -1), "tip", string.Empty, Color.white);
        text.Text = MLString.COMMON_TIP_COLOR + tipText;

        return obj;
    }

    static public void CreatListTiShiText(GameObject parent, string tipText, UIScrollList scrollList, float closing = 0)
    {
        CreatTiShiTextBase(parent, new Vector3(0, 0, 7), tipText, scrollList, closing);
    }

    static public void CreatTiShiText(GameObject parent, Vector3 pos, string tipText)
    {
        CreatTiShiTextBase(parent, pos, tipText, null);
    }

    /// <summary>
    /// Small tip strip with left-anchored text. English uses an x offset of −30, the SHI size and a
    /// wider 130 limit. Other languages use −38.9, the default size and 100. With a scrollList the
    /// strip becomes a list item, and otherwise it stays under parent.
    /// </summary>
    public static void CreatTiShiTextBase(GameObject parent, Vector3 pos, string tipText, UIScrollList scrollList, float closing = 0)
    {
        GameObject obj = Goblin.Create(parent.transform, "tishi", pos, gbd_CommonBg.XiaoTiShi).gameObject;
        int textMaxLength = 100;
        if (GameConfig.Language != LanguageType.EN)
        {
            CreatText(obj, new Vector3(-38.9f, 0, -1), "tip", MLString.COMMON_TIP_COLOR + tipText, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, textMaxLength, closing);
        }
        else
        {
            CreatText(obj, new Vector3(-30, 0, -1), "tip", MLString.COMMON_TIP_COLOR + tipText, Color.white, FontSize.SHI,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 130, closing);
        }
        if (scrollList != null)
        {
            obj.AddComponent<UIListItemContainer>();
            scrollList.AddItem(obj);
        }
    }
    #endregion

    #region //LoadingBar
    /// <summary>
    /// Sets the texture and bar type before parenting, then places the bar and sets ProgressValue
    /// to value.
    /// </summary>
    static public ImageProgressBar CreatUIProgressBarBtn(GameObject parent, Vector3 localWorldPos, string textureName, float value,
        ProgressBarType progressBarType = ProgressBarType.horizontal)
    {
        GameObject child = new GameObject(textureName);
        ImageProgressBar pb = child.AddComponent<ImageProgressBar>();
        pb.setTexture(textureName, progressBarType);
        pb.transform.parent = parent.transform;
        pb.transform.localPosition = localWorldPos;
        pb.transform.localRotation = Quaternion.identity;
        pb.transform.localScale = Vector3.one;
        pb.ProgressValue = value;
        return pb;
    }
    #endregion

    #region //TextField
    /// <summary>
    /// Text field from a prefab under TextFieldPath with fixed settings: 49 × 12 size, a 1 × 6
    /// caret and at most 10 characters. Its texture comes from the "comm/TextField" external
    /// texture, and width and height receive that texture's size by ref.
    /// </summary>
    static public UITextField CreatUITextField(GameObject parent, Vector3 pos, string prefabName)
    {
        UnityEngine.Object obj = Resources.Load(TextFieldPath + prefabName);
        GameObject child = GameObject.Instantiate(obj) as GameObject;
        child.transform.parent = parent.transform;
        child.transform.localPosition = pos;
        child.transform.localRotation = Quaternion.identity;
        child.transform.localScale = Vector3.one;
        UITextField textField = child.GetComponent<UITextField>();
        short width = 0;
        short height = 0;
        textField.width = 49;
        textField.height = 12;
        textField.caretSize = new Vector2(1, 6);
        textField.renderer.material.mainTexture = LPK_Manager.TryLoadExtTex("comm/TextField", ref width, ref height);
        textField.allowClickCaretPlacement = true;
        textField.maxLength = 10;
        textField.caretOffset = new Vector3(0, -1, -0.1f);
        return textField;
    }

    /// <summary>
    /// Text field built in code. Pixel width and height are raised to at least 200 and 47. The
    /// field is created one unit behind (Vector3.back) its "TextField" holder and converted to
    /// local units. It gets a text child, a background image, a caret texture and an AutoSprite
    /// renderer.
    /// </summary>
    static public UITextField CreatUITextField(GameObject parent, Vector3 pos, float width = 0,
        float height = 0, GB_Goblin_Info info = null)
    {
        width = Mathf.Max(width, 200);
        height = Mathf.Max(height, 47);
        GameObject obj = CreateObj(parent, pos, "TextField");
        UITextField textField = CreateComponent<UITextField>(obj.transform, Vector3.back);
        short widthTexture = 0;
        short heightTexture = 0;
        // The 14-pixel margin is taken off before converting. Worked: width 441 gives 427 /
        // ScreenPos2LocalPos local units.
        textField.width = (width - 14) / UIManager.ScreenPos2LocalPos;
        textField.height = (height) / UIManager.ScreenPos2LocalPos;
        // The text is left-anchored at the field's left edge, −width/2, so typed text starts at
        // the border.
        textField.spriteText = CreatText(textField.gameObject,
            new Vector3(-textField.width * 0.5f, 0.1433868f, -1),
            "Text", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);

        // Callers may pass their own frame. CreateInputBox, for example, passes
        // gbd_CommonBg.EditBox. Without one, the union input frame is used.
        if (info == null)
            info = gbd_Union.InputFrame;
        Goblin gb = Goblin.CreateSimple(textField.transform, info, new Rect(0, 0, width, height),
            "Field_BG", GBE_Anchor.MiddleCenter);
        gb.transform.localPosition = new Vector3(0, 0);
        textField.renderer.material.mainTexture = LPK_Manager.TryLoadExtTex("comm/TextField_Caret", ref widthTexture, ref heightTexture);
        textField.renderer.material.color = Color.white;
        AutoSprite img = textField.gameObject.AddComponent<AutoSprite>();
        img.gameObject.GetComponent<MeshRenderer>().material.shader = Shader.Find("Custom/Transparent");
        SPRITE_FRAME frame = new SPRITE_FRAME();
        frame.uvs = new Rect(0, 0, 1, 1);
        // The second control state gets a single frame that covers the whole texture (UV 0..1).
        textField.states[1].spriteFrames = new CSpriteFrame[] { new CSpriteFrame(frame) };
        textField.caretSize = new Vector2(1, 6);
        textField.allowClickCaretPlacement = true;
        // This overload allows up to 1000 characters, against 10 for the prefab overload.
        textField.maxLength = 1000;

        textField.caretOffset = new Vector3(-0.19603f, -0.45116f, -0.1f);
        return textField;
    }


    #endregion

    #region// ScrollList

    /// <summary>
    /// Scroll list on a new child object with identity rotation and unit scale. b_ListBG is
    /// accepted but not read by the shown body.
    /// </summary>
    static public UIScrollList CreateScrollList(GameObject parent, Vector3 pos, string name,
        Vector2 viewableArea, bool b_ListBG = true,
        UIScrollList.ORIENTATION orientation = UIScrollList.ORIENTATION.VERTICAL, float itemSpacing = 0f)
    {
        GameObject child = new GameObject();
        child.transform.parent = parent.transform;
        child.transform.localPosition = pos;
        child.transform.localRotation = Quaternion.identity;
        child.transform.localScale = Vector3.one;
        child.name = name;
        UIScrollList list = child.AddComponent<UIScrollList>();
        list.viewableArea = viewableArea;
        list.orientation = orientation;
        list.itemSpacing = itemSpacing;
        return list;
    }

    /// <summary>
    /// Same as CreateScrollList, but it adds any UIScrollList subtype, so callers get the derived
    /// list type directly.
    /// </summary>
    static public TScrollList CreateScrollEffectList<TScrollList>(GameObject parent, Vector3 pos, string name,
        Vector2 viewableArea, bool b_ListBG = true,
        UIScrollList.ORIENTATION orientation = UIScrollList.ORIENTATION.VERTICAL, float itemSpacing = 0f) where TScrollList : UIScrollList
    {
        GameObject child = new GameObject();
        child.transform.parent = parent.transform;
        child.transform.localPosition = pos;
        child.transform.localRotation = Quaternion.identity;
        child.transform.localScale = Vector3.one;
        child.name = name;
        TScrollList list = child.AddComponent<TScrollList>();
        list.viewableArea = viewableArea;
        list.orientation = orientation;
        list.itemSpacing = itemSpacing;
        return list;
    }
    #endregion //ScrollList

    #region //**********Goblin
    /// <summary>
    /// 图片转换为屏幕
    /// </summary>
    public static Vector3 worldPos2ScreenPos(Vector3 pos)
    {
        // Multiplies x and y by ScreenPos2LocalPos and leaves z as it is. This is the inverse of
        // screenPos2WorldPos.
        pos.x *= UIManager.ScreenPos2LocalPos;
        pos.y *= UIManager.ScreenPos2LocalPos;
        return pos;
    }

    /// <summary>
    /// 屏幕转换为图片
    /// </summary>
    public static Vector2 screenPos2WorldPos(Vector2 pos)
    {
        // Divides x and y by ScreenPos2LocalPos, so a length of ScreenPos2LocalPos pixels becomes
        // 1 local unit.
        pos.x /= UIManager.ScreenPos2LocalPos;
        pos.y /= UIManager.ScreenPos2LocalPos;
        return pos;
    }

    public static Vector3 screenPos2WorldPos(Vector3 pos)
    {
        // Vector3 form of the same conversion. z passes through unchanged, which lets callers keep
        // depth while converting x and y.
        pos.x /= UIManager.ScreenPos2LocalPos;
        pos.y /= UIManager.ScreenPos2LocalPos;
        return pos;
    }

    /// <summary>
    /// Union honour badge anchored at its upper-left. Ranks 1, 2 and 3 pick one of three textures.
    /// Any other rank, including the default 0, returns null and creates nothing.
    /// </summary>
    public static Goblin createUnionRankMarker(GameObject parent, Vector3 pos, int unionRank = 0)
    {
        string texStr = "LiaoTian/";
        switch (unionRank)
        {
            case 1:
                texStr += "UnionHonour_Au";
                break;
            case 2:
                texStr += "UnionHonour_Ag";
                break;
            case 3:
                texStr += "UnionHonour_Cu";
                break;
            default:
                return null;
        }
        Goblin go = Goblin.CreateSimple(parent.transform, pos, texStr, null, GBE_Anchor.UpperLeft);
        return go;
    }

    /// <summary>
    /// VIP badge. The "VIP" object is always created. When vipLevel has no entry in VipInfoList, it
    /// is returned unparented and empty, so the caller must handle or destroy it.
    /// </summary>
    public static GameObject createVipMarker(int vipLevel, Vector3 vipPos, Transform vipParent, System.Action act = null)
    {
        GameObject go = new GameObject("VIP");
        if (GameDataMng.GameInfo.VipInfoList.ContainsKey(vipLevel) == false)
        {
            return go;
        }

        go.transform.parent = vipParent;
        go.transform.localPosition = vipPos;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;

        VipInfo vipInfo = GameDataMng.GameInfo.VipInfoList[vipLevel];

        // When IsShowVIP is 0, the badge stays empty but is still placed under vipParent.
        if (vipInfo.IsShowVIP != 0)
        {
            // Levels below 10 get a digit sprite next to the icon. Higher levels show only the
            // class icon. Both get the looping glow, whose DelayFrame of 30 spaces out the loops,
            // and act goes to the glow.
            if (vipLevel < 10) //9以下的
            {
                Goblin.CreateSimple(go.transform, Vector3.zero, "comm/vip_" + vipInfo.Class);

                NumberSprite num = CreateNumSprite(go, new Vector3(4.3f, 0.4f, -2), "ImageNum/VipNum", 0,
                    NumberSprite.Align.Left);
                num.SetNumber(vipLevel.ToString());

                TextureAnimation ta = CreateTexturesAnimation(go, new Vector3(0, 0, -1), "TextureAnimations/Vip/vip_guang/guang", 10, 5, true, string.Empty, act);
                ta.DelayFrame = 30;
            }
            else //10以上 - 12
            {
                Goblin.CreateSimple(go.transform, Vector3.zero, "comm/vip_" + vipInfo.Class);
                TextureAnimation ta = CreateTexturesAnimation(go, new Vector3(0, 0, -1), "TextureAnimations/Vip/vip_guang/guang", 10, 5, true, string.Empty, act);
                ta.DelayFrame = 30;
            }
        }
        return go;
    }

    /// <summary>
    /// Clickable VIP label that opens the VIP page through MainMenuMeths. It reads the player's VIP
    /// level from GameDataMng.UserInfo.
    /// </summary>
    public static DJText createVipMarker(GameObject parent, Vector3 pos, System.Nullable<Vector3> scale=null)
    {
        ImageButton ib = CreateImageButton(parent, pos, "MainPageInfo/vip_ico",
            (() =>
            {
                MainMenuMeths.Inst.SetBtnVipPage(false);
            }), string.Empty);
        if (scale.HasValue)
        {
            ib.transform.localScale = scale.Value;
        }
        // Vietnamese shrinks the label's max width to 24 and squashes it vertically. Thai moves it
        // down by 0.2859. Other languages keep width 100 and offset 0.
        int vipNumFont = 100;
        float offsetPosYLevel = 0.0f;

        if (GameConfig.Language == LanguageType.VN)
        {
            vipNumFont = 24;
        }
        else if (GameConfig.Language == LanguageType.TH)
        {
            offsetPosYLevel = -0.2859f;
        }

        DJText dt = CreateTextDJ(ib.gameObject, new Vector3(0, offsetPosYLevel, -1), "VipLevel", string.Empty, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, vipNumFont);
        if (GameConfig.Language == LanguageType.VN)
        {
            dt.transform.localScale = new Vector3(1f, 0.85f, 1f);
            dt.st.SetLineSpacing(0.7f);
            dt.st1.SetLineSpacing(0.7f);
        }

        // A level above 0 shows "VIP " followed by the level, for example "VIP 3". Otherwise the
        // unlock prompt text is shown.
        if (GameDataMng.UserInfo.Vip > 0)
            dt.Text = "VIP " + GameDataMng.UserInfo.Vip;
        else
        {
            dt.Text = MLString.KAI_QI + " VIP";
        }
        return dt;
    }


    /// <summary>
    /// True when the card has at least one partner and its ComN is below 4. Partners are other
    /// owned cards with the same Name and Grade, plus any related card IDs other than itself.
    /// cardID must be a key of UserInfo.cards, or the indexer throws.
    /// </summary>
    public static bool CanCombination(int cardID)
    {
        List<int> relatedList = new List<int>();
        List<int> vList = GameInfoHelp.GetRelatedCardID(
            GameDataMng.UserInfo.cards[cardID].OrgCardID);
        foreach (var v in GameDataMng.UserInfo.cards)
        {
            // Name and Grade must both match, and the card's own ID is excluded, so a card never
            // pairs with itself.
            if (v.Value.Name == GameDataMng.UserInfo.cards[cardID].Name
                && v.Value.ID != cardID && v.Value.Grade == GameDataMng.UserInfo.cards[cardID].Grade)
            {
                relatedList.Add(v.Key);
            }
        }
        // Related IDs are merged in without duplicates, so the count reflects distinct partners.
        foreach (var i in vList)
        {
            if (relatedList.Contains(i) == false && i != cardID)
            {
                relatedList.Add(i);
            }
        }
        return relatedList.Count > 0 && GameDataMng.UserInfo.cards[cardID].ComN < 4;
    }

    /// <param name="parent"> Parent GameObject</param>
    /// <param name="localWorldPos">Local World Position</param>
    /// <param name="debugName"> DebugName</param>
    /// <param name="textInfo">Text Content</param>
    /// <param name="theSize">Font Size</param>
    public static SpriteText CreatText(GameObject parent, Vector3 localWorldPos, string debugName, string textInfo, Color theColor, FontSize theSize = FontSize.None,
        SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center,
        SpriteText.Alignment_Type alignment = SpriteText.Alignment_Type.Left, 
        float textMaxLength = 100, float closing = 0, bool parseImageTags = true)
    {
        // A null textInfo trips the assert, and further down it is replaced with an empty string,
        // so the text object is still created.
        MyDebug.Assert(!(null == textInfo), "Assert error!");
        // The pooled object is renamed and re-parented every time, so callers don't need to reset
        // leftovers from an earlier use.
        GameObject obj = TextObjectPool.GetOneObject();

        obj.name = debugName;
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = localWorldPos;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one; 
        SpriteText textInstance = obj.GetComponent<SpriteText>();
        float size = getFontSize(theSize);
        // Final scale is (size, size, 1) from getFontSize. For example, SHI gives 0.8 and None
        // gives 1.
        textInstance.transform.localScale = new Vector3(size, size, 1);
        // Thai uses tighter line spacing (0.8) and character spacing (0.95). Every other language
        // uses 1.2 line spacing.
        if (GameConfig.Language == LanguageType.TH)
        {
            textInstance.lineSpacing = 0.8f;
            textInstance.characterSpacing = 0.95f;
        }
        else
        {
            textInstance.lineSpacing = ListItemSpacing;
        }

        textInstance.LineClosing = closing;
        textInstance.MaxWidth = textMaxLength;
        textInstance.Color = theColor;
        textInstance.characterSize =  3.0f;
        textInstance.Anchor = anchor;
        textInstance.alignment = alignment;
        textInstance.parseImageTags = parseImageTags;

        // Text is assigned last, after size, anchor, width limit and parseImageTags, so the layout
        // is computed with those settings.
        textInstance.Text = textInfo == null ? string.Empty : textInfo;
        return textInstance;
    }

    /// <summary>
    /// Shortcut for white text with the default size, anchor and 100 width limit.
    /// </summary>
    public static SpriteText CreatText(GameObject parent, Vector3 localWorldPos, string debugName, string textInfo)
    {
        return CreatText(parent, localWorldPos, debugName, textInfo, Color.white);
    }

    public static DJText CreateTextDJ(GameObject parent, Vector3 localWorldPos, string debugName, string textInfo)
    {
        return CreateTextDJ(parent, localWorldPos, debugName, textInfo, Color.white, FontSize.None);
    }

    public static DJText CreateTextDJ(GameObject parent, Vector3 localWorldPos, string debugName,
        string textInfo, Color theColor, FontSize theSize,
        SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center,
        SpriteText.Alignment_Type alignment = SpriteText.Alignment_Type.Left,
        int textMaxLength = 100,
        float closing = 0)
    {
        // DJText builds its own objects in its constructor, and this wrapper only forwards the
        // arguments.
        return new DJText(parent, localWorldPos, debugName, textInfo, theColor, theSize, anchor, alignment, textMaxLength, closing);
    }

    //计算坐标的时候将屏幕坐标转为Unity坐标系的坐标
    public static SpriteText CreatText_ScreenPos(GameObject parent, Vector3 screenPos, string debugName, string textInfo, Color theColor, FontSize theSize,
        SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Upper_Left,
        SpriteText.Alignment_Type alignment = SpriteText.Alignment_Type.Left, int textMaxLength = 100,
        float closing = 0)
    {
        // screenPos takes pixel offsets. They are divided by ScreenPos2LocalPos before CreatText
        // places the text, and upper-left is the default anchor.
        return CreatText(parent, screenPos2WorldPos(screenPos), debugName, textInfo, theColor, theSize, anchor, alignment, textMaxLength, closing);
    }

    public static AsyncTextureSprite CreateAsyncTextureSprite(GameObject parent, Vector3 localWorldPos, string textureName = null,
        Rect? srcRect = null)
    {
        GameObject obj = TextureObjectPool.GetOneObject();
        AsyncTextureSprite startSprite = obj.GetComponent<AsyncTextureSprite>();
        // Start is called directly before setDynamicTexture, so the pooled sprite is set up before
        // its texture is assigned, even when Unity has not yet run Start for it.
        startSprite.Start();
        startSprite.setDynamicTexture(textureName, srcRect);
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = localWorldPos;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;
        return startSprite;
    }

    public static AsyncTextureSprite CreateAsyncTextureSprite_ScreenPos(GameObject parent, Vector3 localScreenPos, string textureName,
        Rect? srcRect = null)
    {
        return CreateAsyncTextureSprite(parent, screenPos2WorldPos(localScreenPos), textureName, srcRect);
    }

    public static TexButton CreateTexButton_ScreenPos(GameObject parent, Vector3 localWorldPos, System.Action method, string btnText,
        SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center,
        SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Center, string textureName = "CommonBtnUI/tex_botton")
    {
        return CreateTexButton(parent, screenPos2WorldPos(localWorldPos), method, btnText, textureName, anchor, align);
    }

    static public TexButton CreateTexButton(GameObject parent, Vector3 localWorldPos, System.Action method, string btnText,
        string textureName = "CommonBtnUI/button_H", SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center,
        SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Center, FontSize fontsize = FontSize.None, int maxwidth = 30, bool forceText = true, float btnAreaOfTexScale = 1, float closing=-1.5f)
    {
        // The texture name is trimmed, so paths with stray spaces still load.
        return new TexButton(parent, localWorldPos, method, btnText, anchor, align, textureName.Trim(), fontsize, maxwidth, forceText, btnAreaOfTexScale,closing);
    }

    /// <summary>
    /// Image button on a new object named after the texture. Width, text width limit and hit-area
    /// scale are set before setTexture, and the text is set only when btnText is non-empty. The
    /// object is parented last, with identity rotation and unit scale.
    /// </summary>
    static public ImageButton CreateImageButton(GameObject parent, Vector3 localWorldPos, string textureName, System.Action method = null,
        string btnText = "", SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center,
        SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Center, int textMaxLength = 100, float btnAreaOfTexScale = 1)
    {
        GameObject child = new GameObject(textureName);
        ImageButton btn = child.AddComponent<ImageButton>();
        btn.width = 100f;
        btn.textMaxLength = textMaxLength;
        btn.BtnAreaOfTexScale = btnAreaOfTexScale;
        btn.setTexture(textureName);
        if (string.IsNullOrEmpty(btnText) == false)
        {
            btn.setText(btnText);
        }
        btn.ButtonCallBack = method; 
        child.transform.parent = parent.transform;
        child.transform.localPosition = new Vector3(localWorldPos.x, localWorldPos.y, localWorldPos.z);
        child.transform.localRotation = Quaternion.identity;
        child.transform.localScale = Vector3.one;
        return btn;
    }

    static public ImageButton CreateCloseButton(GameObject parent, Vector3 localWorldPos, System.Action method)
    {
        return CreateImageButton(parent, localWorldPos, "CommonBg/close", method, string.Empty);
    }

    static public ImageButton CreateImageButton_ScreenPos(GameObject parent, Vector3 localScreenPos, string textureName, System.Action method, string btnText)
    {
        return CreateImageButton(parent, screenPos2WorldPos(localScreenPos), textureName, method, btnText);
    }




    public static TexStateButton CreateTexStateButton(
        GameObject parent, Vector3 localWorldPos,
        string textureName, System.Action method, string btnText = "",
        FontSize fontSize = FontSize.None, int maxTextWidth = 100, float closing = 0, bool forceText = true)
    {
        // btnText is trimmed before TexStateButton receives it.
        return new TexStateButton(parent, localWorldPos, textureName, method, btnText.Trim(), fontSize, maxTextWidth, closing, forceText);
    }

    /// <summary>
    /// Like CreateImageButton, but font size, text width and the x/y button scales are set before
    /// setTexture, so the texture is laid out with them.
    /// </summary>
    static public StateButton CreateStateButton(GameObject parent, Vector3 localWorldPos, string textureName, System.Action method,
        string btnText = "", FontSize fontsize = FontSize.None, int maxTextWidth = 100, float btnScaleX = 1, float btnScaleY = 1)
    {
        GameObject child = new GameObject(textureName);
        StateButton btn = child.AddComponent<StateButton>();
        btn.fontSize = fontsize;
        btn.textMaxLength = maxTextWidth;
        btn.BtnScaleX = btnScaleX;
        btn.BtnScaleY = btnScaleY;
        btn.setTexture(textureName);
        if (string.IsNullOrEmpty(btnText) == false)
        {
            btn.setText(btnText);
        }
        btn.ButtonCallBack = method;
        child.transform.parent = parent.transform;
        child.transform.localPosition = new Vector3(localWorldPos.x, localWorldPos.y, localWorldPos.z);
        child.transform.localRotation = Quaternion.identity;
        child.transform.localScale = Vector3.one;
        return btn;
    }
    
    /// <summary>
    /// State button with focus, built the same way as CreateImageButton but with default width and
    /// scale settings.
    /// </summary>
    static public StateButtonFocus CreateStateButtonFocus(GameObject parent, Vector3 localWorldPos, string textureName,
        System.Action method, string btnText)
    {
        GameObject child = new GameObject(textureName);
        StateButtonFocus btn = child.AddComponent<StateButtonFocus>();
        btn.setTexture(textureName);
        if (string.IsNullOrEmpty(btnText) == false)
        {
            btn.setText(btnText);
        }
        btn.ButtonCallBack = method; 
        child.transform.parent = parent.transform;
        child.transform.localPosition = new Vector3(localWorldPos.x, localWorldPos.y, localWorldPos.z);
        child.transform.localRotation = Quaternion.identity;
        child.transform.localScale = Vector3.one;
        return btn;
    }

   

    /// <summary>
    /// manager can set text and calculate the layout
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="localWorldPos"></param>
    /// <param name="texPath"></param>
    /// <param name="distance"></param>
    /// <param name="align"></param>
    public static NumberSprite CreateNumSprite(GameObject parent, Vector3 localWorldPos, string texPath, int distance, NumberSprite.Align align)
    {
        // Builds an empty parented object and lets NumberSprite.init load the digit textures from
        // texPath, with the given distance and alignment. Callers then call SetNumber. For
        // example, the VIP badge passes vipLevel.ToString().
        GameObject obj = new GameObject("NumberSprite");
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = localWorldPos;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;
        NumberSprite numSprite = obj.AddComponent<NumberSprite>();
        numSprite.init(texPath, distance, align);
        return numSprite;
    }
    #endregion //Goblin

    #region //点击屏幕继续

    /// <summary>
    /// CreateBlinkBase - 產生閃爍移動的效果
    /// </summary>
    /// <param name="parent">要放置的parent物件</param>
    /// <param name="method">按下按鍵後執行的function</param>
    /// <param name="bgPosY">要放置的Sprite Background Y 位置</param>
    /// <param name="Text">要顯示的TextString</param>
    /// <param name="DepthZ">要放置位置的Z軸Value值</param>
    /// <param name="TextPosY">要放置位置TextString的Y值</param>
    static public ImageButton CreateBlinkBase(GameObject parent, System.Action method, float bgPosY, float bgScaleY,
        string Text, Vector3 scale, float DepthZ = -100, float TextPosY = -79.25f)
    {
        // Full-size clickable background with its colour set to fully transparent black, so it
        // catches taps anywhere while the blinking text carries the visible hint.
        ImageButton bg = ComUICtrl.CreateImageButton(parent, new Vector3(0, bgPosY, DepthZ),
            "ShouYe/shouyeBg", method, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1.0f);
        bg.transform.localScale = new Vector3(1, bgScaleY, 1);
        bg.setColor((Vector4) new Color(0, 0, 0, 0));
        SpriteText text = ComUICtrl.CreatText(bg.gameObject, new Vector3(0, TextPosY, -1), "BlinkText", Text,
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0);

        // The text's y-scale is scale.y × (2 − bgScaleY), and the text inherits the background's
        // bgScaleY. With bgScaleY 0.8 and scale.y 1, the effective y-scale is 0.8 × 1.2 = 0.96,
        // while bgScaleY 1 gives exactly 1.
        text.transform.localScale = new Vector3(scale.x, (2 - bgScaleY)*scale.y, 1);
        text.gameObject.AddComponent<BlinkSprite>();
        return bg;
    }

    static public ImageButton CreateBlinkBase(GameObject parent, System.Action method, float bgPosY, float bgScaleY,
        string Text, float DepthZ = -100, float TextPosY = -79.25f)
    {
        ImageButton bg = ComUICtrl.CreateImageButton(parent, new Vector3(0, bgPosY, DepthZ),
            "CommonBg/LoadingUIBG", method, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1.0f);
        bg.transform.localScale = new Vector3(1, bgScaleY, 1);
        bg.setColor((Vector4) new Color(0, 0, 0, 0));
        SpriteText text = ComUICtrl.CreatText(bg.gameObject, new Vector3(0, TextPosY, -1), "BlinkText", Text,
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0);

        // Same compensation as the other overload with scale fixed at 1, using the loading
        // background texture.
        text.transform.localScale = new Vector3(1, 2 - bgScaleY, 1);
        text.gameObject.AddComponent<BlinkSprite>();
        return bg;
    }

    /// <summary>
    /// CreateBlink - 產生含畫面偏下位置閃爍移動
    /// </summary>
    /// <param name="parent">要放置的parent物件</param>
    /// <param name="method">按下按鍵後執行的function</param>
    /// <param name="TextPosY">要放置位置TextString的Y值</param>
    /// <param name="DepthZ">要放置位置的Z軸Value值</param>
    static public ImageButton CreateBlink(GameObject parent, System.Action method, float TextPosY = -79.25f,
        float DepthZ = -100)
    {
        // "Tap the screen to continue" hint. It passes scale 1 and the default 1.0 background
        // y-scale to the overload that uses the home-page background.
        return CreateBlinkBase(parent, method, 0, 1, MLString.DIAN_JI_PING_MU_JI_XU, new Vector3(1,1,1), DepthZ,
            TextPosY);
    }
    #endregion

    #region //工具
    static public UIButton CreateEmptyButton(GameObject parent, Vector3 localWorldPos, string debugName, System.Action method)
    {
        // Button with no visible mesh. Start is run by hand first, so the button is set up, and
        // then DestroyImmediate removes the MeshRenderer before the method returns instead of at
        // the end of the frame.
        UIButton btn = UIButton.Create(debugName, Vector3.zero);
        btn.transform.parent = parent.transform;
        btn.transform.localPosition = localWorldPos;
        btn.transform.localRotation = Quaternion.identity;
        btn.transform.localScale = Vector3.one;
        btn.ButtonCallBack = method;
        btn.Start();
        GameObject.DestroyImmediate(btn.GetComponent<MeshRenderer>());
        return btn;
    }

    /// <summary>
    /// create static sprite component
    /// </summary>
    /// <returns></returns>
    static public T CreateComponent<T>(Transform parent = null, Vector3 localWorldPos = default(Vector3)) where T : Component
    {
        // The object initializer sets parent before localPosition, so the position, rotation and
        // scale are relative to parent. A null parent leaves the object at the scene root, which
        // the list helpers rely on before AddItem.
        GameObject temp = new GameObject()
        {
            name = typeof(T).Name,
            transform =
            {
                parent = parent,
                localPosition = localWorldPos,
                localRotation = Quaternion.identity,
                localScale = Vector3.one
            }
        };
        T tmp = temp.AddComponent<T>();
        return tmp;
    }

    /// <summary>
    /// 弹出一个对话框，对话框具有单个OK按钮
    /// </summary>
    /// <param name="parent">将对话框放置到这个对象下</param>
    /// <param name="message">对话框显示的消息内容</param>
    /// <param name="txtOK">OK按钮iao上的文字</param>
    /// <param name="actionOK">点击OK按钮引发的行为函数</param>
    /// <param name="txtCancel">Cancel按钮iao上的文字</param>
    /// <param name="actionCancel">点击Cancel按钮引发的行为函数</param>
    public static GameObject CreateDialog(GameObject parent, string message,
        string txtOK = null, System.Action actionOK = null,
        string txtCancel = null, System.Action actionCancel = null, float z = -501, bool clickToDestroy = false, string title = "", bool closeBtn = false)
    {
        GameObject go = new GameObject("Dialog");
        go.transform.parent = parent.transform;
        // A null Cancel text falls back to the localized cancel string. It is only used when two
        // buttons are shown.
        if (txtCancel == null)
        {
            txtCancel = MLString.QU_XIAO;
        }
        // The dimming background covers 640 × 960 pixels converted to local units, at alpha 0.7.
        float x = 640 / UIManager.ScreenPos2LocalPos;
        float y = 960 / UIManager.ScreenPos2LocalPos;
        // Clicking the background closes the dialog only when clickToDestroy is true. Otherwise
        // the click is swallowed.
        UIButton button = CreateBGButton(go,
            new Rect(-x / 2, -y / 2, x, y),
            (() =>
            {
                if (clickToDestroy == true)
                {
                    UnityEngine.GameObject.Destroy(go);
                }
            }), 0.7f);

        // The position from CreateBGButton is overwritten here, so the cover is centred at (0, 0)
        // at depth z.
        button.transform.localPosition = new Vector3(0f, 0f, z);
        float btnYpos = -17.4f;
        // If either the OK text or the OK action is missing, a single centred button with the
        // fixed confirm text is shown and txtOK is ignored. Otherwise OK and Cancel sit at x −25
        // and +25.
        if ((string.IsNullOrEmpty(txtOK) == true) || (actionOK == null))
        {
            CreateTexButton(
            go,
            new Vector3(0, btnYpos, z - 2),
            (() =>
            {
                // Destroy only takes effect after the current Update loop, so the callback still
                // runs with the dialog present and can read from it.
                UnityEngine.GameObject.Destroy(go);
                if (actionOK != null)
                {
                    actionOK();
                }
            }),
            MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1, -1.5f
        );
        }
        else
        {
            CreateTexButton(
                go,
                new Vector3(-25, btnYpos, z - 2),
                (() =>
                {
                    UnityEngine.GameObject.Destroy(go);
                    if (actionOK != null)
                    {
                        actionOK();
                    }
                }),
                txtOK, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1, -1.5f
            );

            CreateTexButton(
                go,
                new Vector3(25, btnYpos, z - 2),
                (() =>
                {
                    UnityEngine.GameObject.Destroy(go);
                    if (actionCancel != null)
                    {
                        actionCancel();
                    }
                }),
                txtCancel, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1, -1.5f
            );
        }

        // Depth order runs from z for the cover, through z−1 for the box and z−2 for the text
        // panel and buttons, to z−3 for the title and message. The close button uses a fixed −504
        // regardless of z.
        if (string.IsNullOrEmpty(title) == true)
        {
            title = MLString.Tip;
        }
        SpriteText msgTitle = CreatText(go, new Vector3(0, 31.52f, z - 3), "tipText", title, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 99);
		// Message layout: y 14.7, line spacing 1, width limit 99, x −49.86. English moves the
		// message up and uses spacing 0.9.
		float messageY = 14.7f;
        float spacing = 1f;
        float messagelimit = 99f;
        float movex = -49.8641f;
        if (GameConfig.Language == LanguageType.EN)
        {
            messageY = 16.49897f;
            spacing = 0.9f;
        }
        else if (GameConfig.Language == LanguageType.TH)
        {
            // Thai picks the line spacing by which localized message is shown, with 0.6 for any
            // other message, and widens the limit to 104.
            if (message == MLString.FB_BindFirst)
            {
                spacing = 0.8f;
            }
            else if (message == MLString.FB_NewAccount_Alert)
            {
                spacing = 0.88f;
            }
            else if (message == MLString.GT_ZhuCe)
            {
                spacing = 0.66f;
            }
            else
            {
                spacing = 0.6f;
            }
            messagelimit = 104;
            movex = -52.2857f;
        }
        SpriteText context = CreatText(go, new Vector3(movex, messageY, z - 3), "contentText", message, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, messagelimit);
        context.SetLineSpacing(spacing);
        Goblin.CreateSimple(go.transform, new Vector3(0, 0, z - 1), "CommonBg/MsgBoxBg");

        Goblin go2 = Goblin.CreateSimple(go.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 500, 119), "CommonBg/MsgBoxBgTextBg");
        go2.transform.localPosition = new Vector3(0, 4.06f, z - 2);

        // The optional close button only destroys the dialog and runs neither callback.
        if (closeBtn)
        {
            CreateImageButton(
                go,
                new Vector3(57.3924f, 25.879f, -504),
                "ZhaoMuUI/botton_guanbi",
                (() =>
                {
                    UnityEngine.GameObject.Destroy(go);
                }),
                string.Empty, SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Center, 100, 1.5f
            );
        }

        return go;
    }

    public static GameObject CreateDialog_Three(GameObject parent, string message,
        string leftStr, System.Action leftCallback,
        string midStr, System.Action midCallback,
        string rightStr, System.Action rightCallback, float z = -501, bool clickToDestroy = false, string title = "")
    {
        // Three-button variant of CreateDialog with the same cover and click-to-close rule. Every
        // button destroys the dialog and then runs its callback if it is not null.
        GameObject go = new GameObject("Dialog");
        go.transform.parent = parent.transform;
        float x = 640 / UIManager.ScreenPos2LocalPos;
        float y = 960 / UIManager.ScreenPos2LocalPos;
        UIButton button = CreateBGButton(go,
            new Rect(-x / 2, -y / 2, x, y),
            (() =>
            {
                if (clickToDestroy == true)
                {
                    UnityEngine.GameObject.Destroy(go);
                }
            }), 0.7f);

        button.transform.localPosition = new Vector3(0f, 0f, z);
        float btnYpos = -17.4f;
        // All three buttons share this 0.8386 StableScale so they fit side by side at x −36.39, 0
        // and +36.39.
        Vector3 stableScale = new Vector3(0.8385631f, 0.8385631f, 1);
        CreateTexButton(
        go,
        new Vector3(-36.38955f, btnYpos, z - 2),
        (() =>
        {
            UnityEngine.GameObject.Destroy(go);
            if (leftCallback != null)
            {
                leftCallback();
            }
        }),
        leftStr, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1, -1.5f
    ).StableScale = stableScale;

        CreateTexButton(
       go,
       new Vector3(0, btnYpos, z - 2),
       (() =>
       {
           UnityEngine.GameObject.Destroy(go);
           if (midCallback != null)
           {
               midCallback();
           }
       }),
       midStr, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
           SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1, -1.5f
   ).StableScale = stableScale;

        CreateTexButton(
    go,
    new Vector3(36.38955f, btnYpos, z - 2),
    (() =>
    {
        UnityEngine.GameObject.Destroy(go);
        if (rightCallback != null)
        {
            rightCallback();
        }
    }),
    rightStr, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
        SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1, -1.5f
).StableScale = stableScale;

        if (string.IsNullOrEmpty(title) == true)
        {
            title = MLString.Tip;
        }
        SpriteText msgTitle = CreatText(go, new Vector3(0, 31.7f, z - 3), "tipText", title, Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 99);
        // English passes −2 as CreatText's closing argument for the message. Korean resets the
        // message line spacing to 1.
        float lineSpacingOffset = 0;
        if (GameConfig.Language == LanguageType.EN)
        {
            lineSpacingOffset = -2;
        }
        SpriteText context = CreatText(go, new Vector3(-49f, 14.7f, z - 3), "contentText", message,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 99, lineSpacingOffset);
        if (GameConfig.Language == LanguageType.KR)
        {
            context.SetLineSpacing(1);
        }
        Goblin.CreateSimple(go.transform, new Vector3(0, 0, z - 1), "CommonBg/MsgBoxBg");

        Goblin go2 = Goblin.CreateSimple(go.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 500, 119), "CommonBg/MsgBoxBgTextBg");
        go2.transform.localPosition = new Vector3(0, 4.06f, z - 2);
        return go;
    }

    public static GameObject CreateDialogTip(GameObject parent, string message,
        string txtCancel = null, System.Action actionCancel = null, string title = "")
    {
        // Tip dialog closed by tapping anywhere. The blink background at z −400 covers the screen,
        // destroys the dialog and then runs actionCancel.
        GameObject go = new GameObject("Dialog");
        go.transform.parent = parent.transform;
        // The half-transparent black cover sits at −350, behind the blink layer at −400 and the
        // message box at −460.
        ComUICtrl.CreatBlackBgFullScreen(go.gameObject, new Vector3(0, 0, -350f), 0.5f);
        ComUICtrl.CreateBlinkBase(go,
            (() =>
            {
                UnityEngine.GameObject.Destroy(go);
                if (actionCancel != null)
                {
                    actionCancel();
                }
            }), 0, 1.0f
            , MLString.DIAN_JI_PING_MU_JI_XU
            , new Vector3(1, 1, 1), -400f, -45f
        );

        Goblin box = Goblin.CreateSimple(go.transform, new Vector3(0, 0, -460), "CommonBg/MsgBoxBg");
        ComUICtrl.CreatText(box.gameObject, new Vector3(0, 31.6835f, -1), "HelpTitle",
            String.IsNullOrEmpty(title) == true ? MLString.TipDialogTitleText : title, Color.white, FontSize.SML);

        //MsgBoxTextBg
        Goblin go2 = Goblin.CreateSimple(box.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 500, 210),
            "CommonBg/MsgBoxBgTextBg");
        go2.transform.localPosition = new Vector3(0, -2.730774f, -0.5f);

        // The message is placed in a scroll list 100 × 42 inside the box, so long messages can
        // scroll.
        UIScrollList list =
            CreateScrollList(box.gameObject, new Vector3(0f, -2.840485f, -1f),
                "List", new Vector2(100f, 42f), false, UIScrollList.ORIENTATION.VERTICAL, 0f);
        UIListItemContainer container = CreateComponent<UIListItemContainer>(null, Vector3.zero);

        CreatText(container.gameObject, new Vector3(-50f, 0, 0), "message",
            message, Color.white, FontSize.BETWEEN,
            SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 97);
        list.AddItem(container);
        // The button is only added when txtCancel is given. It does the same as the tap-anywhere
        // layer.
        if (txtCancel != null)
        {
            CreateTexButton(
                go,
                new Vector3(0, 0, -460),
                (() =>
                {
                    UnityEngine.GameObject.Destroy(go);
                    if (actionCancel != null)
                    {
                        actionCancel();
                    }
                }),
                txtCancel, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Center
            );
        }
        return go;
    }

    /// <summary>
    /// Opens the shortage panel that matches the item type. Each panel gets the item ID and
    /// updateAction.
    /// </summary>
    public static void createLackTipPanel(GameObject parent, DaoJuID objType, System.Action updateAction = null)
    {
        LackTipPanel tempPanel = null;
        switch (objType)
        {
            case DaoJuID.Energy:
                tempPanel = MyPanelBase.CreatePanel<EnergyLackTip>(parent.transform, Vector3.zero);
                break;
            case DaoJuID.Gongxun:
                tempPanel = MyPanelBase.CreatePanel<ConquerOrderLackTip>(parent.transform, Vector3.zero);
                break;
            case DaoJuID.YaoQingLing:
                tempPanel = MyPanelBase.CreatePanel<ArenaInviteLackTip>(parent.transform, Vector3.zero);
                break;
            case DaoJuID.Refresher:
                {
                tempPanel = MyPanelBase.CreatePanel<RefresherLackTip>(parent.transform, Vector3.zero);
                break;
            }
            case DaoJuID.JianDingShi:
            {
                tempPanel = MyPanelBase.CreatePanel<AppraisalRockLackTip>(parent.transform, Vector3.zero);
                break;
            }
            // The four stone types only show a pop-up tip and run updateAction at once. No panel
            // is created.
            case DaoJuID.JingJiStone:
            case DaoJuID.QWStone:
            case DaoJuID.LTStone:
            case DaoJuID.RMBStone:
                ComUICtrl.CreatePopTip(string.Format(MLString.JIAN_DING_SHI_BU_ZU));
                if (updateAction != null)
                {
                    updateAction();
                }
                return;
            case DaoJuID.Gold:
                tempPanel = MyPanelBase.CreatePanel<GoldLackTip>(parent.transform, Vector3.zero);
                break;
            // Any other item type does nothing, and updateAction is not called.
            default:
                return;
        }
        if (null != tempPanel)
        {
            tempPanel.mItemID = (int)objType;
            tempPanel.setData(updateAction);
        }
    }
    #region 输入名字弹出框
    /// <summary>
    /// Modal name-entry box: a half-transparent cover, the box, title and message, a 441 × 47 text
    /// field, and OK/Close buttons. Close only destroys the box.
    /// </summary>
    public static GameObject CreateInputBox(GameObject parent,
        string title, string message, string txtOK,
        System.Action<string> actionOK)
    {
        GameObject go = new GameObject("InputBox");
        go.transform.parent = parent.transform;
        ComUICtrl.CreatBlackBg(go, new Vector3(0, 0, -400f), 20, 30, 0.5f);
        Goblin box = Goblin.CreateSimple(go.transform, new Vector3(0, 13.44534f, -450), "CommonBg/MsgBoxBg");
        CreatText(go, new Vector3(0, 45f, -460f), "title", title, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 90);
        CreatText(go, new Vector3(0, 25.3f, -460f), "message", message, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 90);

        UITextField textField = CreatUITextField(go, new Vector3(0, 12, -460f), 441, 47, gbd_CommonBg.EditBox);
        CreateTexButton(
            go,
            new Vector3(-22.96913f, -4, -460),
            (() =>
            {
                // Because Destroy is deferred, textField.Text is still readable when actionOK runs
                // after it.
                UnityEngine.GameObject.Destroy(go);
                actionOK(textField.Text);
            }),
            txtOK, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center
        );
        CreateTexButton(
            go,
            new Vector3(22.96913f, -4, -460),
            (() =>
            {
                UnityEngine.GameObject.Destroy(go);
            }),
            MLString.GUAN_BI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center
        );
        return go;
    }
    #endregion

    /// <summary>
    /// Covers a picture everywhere except a rectangular hole from tl to br, in parent-local units,
    /// with up to four strips cut from texPath, each fading in over time. pos is the picture's
    /// centre and srcRect its pixel size. Returns the root holding the strips.
    /// </summary>
    public static GameObject DigSizeHole(GameObject parent, string texPath, Vector3 pos, Rect srcRect,
        Vector2 tl, Vector2 br, bool needTop = true, bool needLeft = true, bool needRight = true,
        bool needBottom = true, float time = 0.5f, bool needBlack=false)
    {
        GameObject innerRoot = CreateObj(parent, Vector3.zero, "Root");
        // The corners are clamped to the ranges y ±100 and x ±66.67 (±66.70 for br.x), so a hole
        // can't reach past those bounds.
        tl.y = Mathf.Clamp(tl.y, -100, 100);
        br.y = Mathf.Clamp(br.y, -100, 100);
        tl.x = Mathf.Clamp(tl.x, -66.67f, 66.67f);
        br.x = Mathf.Clamp(br.x, -66.70f, 66.70f);
        // Corner offsets from the picture centre in pixels, with y flipped so it grows downward
        // like picture rows.
        Vector2 tlPic = worldPos2ScreenPos(new Vector2(tl.x - pos.x, pos.y - tl.y));
        Vector2 brPic = worldPos2ScreenPos(new Vector2(br.x - pos.x, pos.y - br.y));

        // Trim values are pixel rows and columns of the hole's edges measured from the picture's
        // top-left. For example, a top edge exactly at the picture's centre gives trimTop =
        // height/2, so the top strip is the upper half.
        float trimTop = srcRect.height / 2 + tlPic.y;
        float trimBottom = srcRect.height / 2 + brPic.y;
        float trimLeft = srcRect.width / 2 + tlPic.x;
        float trimRight = srcRect.width / 2 + brPic.x;

        // The top strip covers rows 0..trimTop and is only made when that range is strictly inside
        // the picture. Its centre is half the strip height above tl.y, with pixels scaled back by
        // 0.20833333.
        if (needTop && trimTop > 0 && trimTop < srcRect.height)
        {
            Rect rect = new Rect(0, 0, srcRect.width, trimTop);
            Goblin topGoblin = Goblin.CreateSimple(innerRoot.transform,
                new Vector3(pos.x, tl.y + trimTop / 2f * 0.20833333f, pos.z), texPath, rect);
            topGoblin.SetFadeInTime(time);
            if (needBlack)
            {
                CreateBlack(topGoblin.transform, rect);
            }
        }

        // The bottom strip covers rows trimBottom..height, under br.y, with the same strict-range
        // rule.
        if (needBottom && trimBottom > 0 && trimBottom < srcRect.height)
        {
            Rect rect = new Rect(0, trimBottom, srcRect.width, srcRect.height - trimBottom);
            Goblin bottomGoblin = Goblin.CreateSimple(innerRoot.transform,
                new Vector3(pos.x, br.y - (srcRect.height - trimBottom) / 2f * 0.20833333f, pos.z), texPath, rect);
            bottomGoblin.SetFadeInTime(time);
            if (needBlack)
            {
                CreateBlack(bottomGoblin.transform, rect);
            }
        }

        // The rows are clamped to the picture so the side strips span only the hole's vertical
        // extent that lies inside the picture.
        trimTop = Mathf.Max(trimTop, 0);
        trimBottom = Mathf.Min(trimBottom, srcRect.height);
        // unit is that extent in local units. The side strips are centred unit/2 below tl.y.
        float unit = (trimBottom - trimTop) * 0.20833333f;

        // The left strip covers columns 0..trimLeft and the right strip covers trimRight..width.
        // Each is only made when its column is strictly inside the picture.
        if (needLeft && trimLeft > 0 && trimLeft < srcRect.width)
        {
            Rect rect = new Rect(0, trimTop, trimLeft, trimBottom - trimTop);
            Goblin leftGoblin = Goblin.CreateSimple(innerRoot.transform,
                new Vector3(tl.x - trimLeft / 2f * 0.20833333f, tl.y - unit / 2f, pos.z), texPath, rect);
            leftGoblin.SetFadeInTime(time);
            if (needBlack)
            {
                CreateBlack(leftGoblin.transform, rect);
            }
        }

        if (needRight && trimRight > 0 && trimRight < srcRect.width)
        {
            Rect rect = new Rect(trimRight, trimTop, srcRect.width - trimRight, trimBottom - trimTop);
            Goblin rightGoblin = Goblin.CreateSimple(innerRoot.transform,
                new Vector3(br.x + (srcRect.width - trimRight) / 2f * 0.20833333f, tl.y - unit / 2f, pos.z), texPath, rect);
            rightGoblin.SetFadeInTime(time);
            if (needBlack)
            {
                CreateBlack(rightGoblin.transform, rect);
            }
        }
        return innerRoot;
    }

    /// <summary>
    /// 40% black overlay the size of sizeRect, 0.1 in front of its strip, with no fade-in.
    /// </summary>
    private static void CreateBlack(Transform parent, Rect sizeRect, string name = "Black")
    {
        Goblin goblin = Goblin.CreateSimple(parent, gbd_CommonBg.singleColor, sizeRect, name);
        goblin.transform.localPosition = new Vector3(0, 0, -0.1f);
        goblin.SetFadeInTime(0);
        goblin.SetCellColor(new Color(0,0,0,0.4f), 0, 0);
    }

    /// <summary>
    /// Integer form of XYPicToLocal.
    /// </summary>
    public static Vector2 XYPicToLocal(int x, int y, Rect? srcRect = null)
    {
        return XYPicToLocal(new Vector2(x, y), srcRect);
    }

    /// <summary>
    /// Converts a pixel position in a picture, measured from the top-left with y down, to local
    /// units from the picture's centre with y up.
    /// </summary>
    public static Vector2 XYPicToLocal(Vector2 picPos, Rect? srcRect = null)
    {
        Vector2 halfSrcRect;
        if (srcRect.HasValue)
        {
            halfSrcRect = new Vector2(srcRect.Value.width / 2, srcRect.Value.height / 2);
        }
        else
        {
            // Without srcRect, a 640 × 960 picture is assumed.
            halfSrcRect = new Vector2(320f, 480f);
        }
        // Worked with the default size: pixel (0, 0) becomes (−320, 480) before dividing by
        // ScreenPos2LocalPos, and pixel (320, 480) becomes (0, 0).
        return screenPos2WorldPos(new Vector2(picPos.x - halfSrcRect.x, halfSrcRect.y - picPos.y));
    }





    public static void DigSizeHoleInBlack()
    {
    }
    # endregion //工具

    #region //Common
    /// <summary>
    /// Title bar at y 94.8 using the default strip unless a texture path is given. The title text
    /// sits 0.37 up and one unit in front.
    /// </summary>
    public static SpriteText CreateTitle(GameObject parent, float z, string title, string texture = "")
    {
        Goblin title_bg = Goblin.CreateSimple(parent.transform, new Vector3(0f, 94.79836f, z),
            (string.IsNullOrEmpty(texture)) ? "CommonBg/tiaotiao_bg" : texture);
        SpriteText btnTitle = ComUICtrl.CreatText(title_bg.gameObject, new Vector3(0, 0.3657532f, -1f), "Title", title,
            Color.white, FontSize.ENMIDTOONE);
        return btnTitle;
    }

    /// <summary>
    /// Title bar with optional left and right half-buttons. Each button is created only when its
    /// action is not null, and it is parented to the title text.
    /// </summary>
    public static SpriteText CreateTitle2(GameObject parent, float z, string title, string leftText = "",
        System.Action leftAct = null, string rightText = "", System.Action rightAct = null, FontSize fontSize = FontSize.TITLE)
    {
        Goblin title_bg = Goblin.CreateSimple(parent.transform, new Vector3(0f, 95.15051f, z),
            "CommonBg/titlebg");
        float titleY = 0.3657532f;
        float btny = -0.3141f;
        // Thai moves the title down and the side buttons up.
        if (GameConfig.Language == LanguageType.TH)
        {
            titleY = -0.3305f;
            btny = 0.0572f;
        }
        SpriteText btnTitle = ComUICtrl.CreatText(title_bg.gameObject, new Vector3(0, titleY, -1f), "Title", title,
            Color.white, fontSize);
        if (GameConfig.Language == LanguageType.EN)
        {
            btnTitle.characterSpacing = 0.9f;
            btnTitle.lineSpacing = 0.9f;
        }
        if (leftAct != null)
        {
            // Left button text width limit: 30, or 18 for Vietnamese and 24 for English.
            int leftBtnFont=30;
            if (GameConfig.Language == LanguageType.VN)
            {
                leftBtnFont = 18;
            }
            if (GameConfig.Language == LanguageType.EN)
            {
                leftBtnFont = 24;
            }
            TexButton leftBtn = CreateTexButton(btnTitle.gameObject, new Vector3(-50.3135f, btny), leftAct, leftText
                , "CommonBtnUI/half_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, leftBtnFont,false,1.3f);
            // Rotating 180° about y mirrors the half-button texture so the left button faces the
            // other way from the right one.
            leftBtn.Btn.texture.transform.Rotate(0f, 180f, 0f);
            if (GameConfig.Language == LanguageType.TH)
            {
                leftBtn.spriteText.transform.localPosition = new Vector3(-2.8771f, -0.4458f, -1f);
            }
            else if (GameConfig.Language == LanguageType.EN)
            {
                leftBtn.spriteText.transform.localPosition = new Vector3(0.5216f, -0.09f, -1f);
            }
            else
            {
                leftBtn.spriteText.transform.localPosition = new Vector3(-3.4832f, 0.52888f, -1f);
            }
            // With the ENMIDTOONE size in English the button is moved out to x −58. Otherwise it
            // is shrunk to 0.91.
            if (fontSize == FontSize.ENMIDTOONE && GameConfig.Language == LanguageType.EN)
            {
                leftBtn.transform.localPosition = new Vector3(-58f, 0);
            }
            else
            {
                leftBtn.transform.localScale = new Vector3(0.91f, 0.91f, 1);
            }
            if (GameConfig.Language == LanguageType.VN || GameConfig.Language == LanguageType.EN)
            {
                leftBtn.spriteText.st.SetLineSpacing(1);
                leftBtn.spriteText.st1.SetLineSpacing(1);
            }
           
        }
        if (rightAct != null)
        {
            TexButton rightBtn = CreateTexButton(btnTitle.gameObject, new Vector3(50.3135f, btny), rightAct, rightText
                , "CommonBtnUI/half_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1.3f);
            // x offset of the right button's text: 1.91, or −0.32 for English. Thai later
            // overrides it with a lower y.
            float pow = 1.91152f;
            if (GameConfig.Language == LanguageType.EN)
            {
                pow = -0.3236f;
            }
            rightBtn.spriteText.transform.localPosition = new Vector3(pow, 0.52888f, -1f);
            if (fontSize == FontSize.ENMIDTOONE && GameConfig.Language == LanguageType.EN)
            {
                rightBtn.transform.localPosition = new Vector3(58, 0);
            }
            else if (GameConfig.Language == LanguageType.TH)
            {
                rightBtn.spriteText.transform.localPosition = new Vector3(1.91152f, -0.4458f, -1f);
            }
            else
            {
                rightBtn.transform.localScale = new Vector3(0.91f, 0.91f, 1);
            }
        }
        return btnTitle;
    }

    /// <summary>
    /// Title bar at pos with an optional close button at x 61.8. It returns the bar so callers can
    /// attach more to it.
    /// </summary>
    public static Goblin CreateTitleWithCloseBtn(GameObject parent, Vector3 pos, string title, System.Action closeAct = null, FontSize fontSize = FontSize.MID)
    {
        Goblin title_bg = Goblin.CreateSimple(parent.transform, pos, "CommonBg/close_titleBg");
        float titleY = 0.3657532f;
        SpriteText btnTitle = ComUICtrl.CreatText(title_bg.gameObject, new Vector3(0, titleY, -1f), "Title", title,
            Color.white, fontSize);
        if (closeAct != null)
        {
            CreateImageButton(title_bg.gameObject, new Vector3(61.823f, 0, -1), "CommonBg/close", closeAct, string.Empty);
        }
        return title_bg;
    }

    /// <summary>
    /// Depth for a part on the given window layer: each layer is one unit nearer the camera,
    /// starting one unit in front of its parent.
    /// </summary>
    public static float CreateZOrder(GB_Goblin_Info info, WndLayer layer)
    {
        // Worked: layer value 0 gives −1 and layer value 3 gives −4.
        return -1f - (int)layer;
    }

    public static GameObject CreateObj(GameObject parent, Vector3 pos, string name = "New Game Object", bool isDestroy = false)
    {
        GameObject go = null;
        // With isDestroy, one active object anywhere in the scene with this name is destroyed
        // first. Because Destroy is deferred, the old and new objects coexist until the end of the
        // frame.
        if (isDestroy == true)
        {
            go = GameObject.Find(name);
            if (go != null)
            {
                UnityEngine.Object.Destroy(go);
            }
        }
        // Only parent and position are set here. Rotation and scale keep GameObject defaults.
        go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.transform.localPosition = pos;
        return go;
    }

    /// <summary>
    /// Gift icon that bobs up and down, with a star that fades in and out behind it and a glow
    /// scaled 2 × 3 one unit behind. act runs on tap.
    /// </summary>
    public static GameObject CreateLiBao(GameObject parent, string texPath, Vector3 pos, System.Action act = null)
    {
        GameObject root = ComUICtrl.CreateObj(parent, pos, "LiBaoObj", false);

        ImageButton liBaoX = ComUICtrl.CreateImageButton(root, new Vector3(-1.873825f, 0f, 0), texPath, null, string.Empty);
        liBaoX.gameObject.AddComponent<MoveUpDown>().SetData(0.5f, 1f, 0);
        Goblin liBaoXGoblin = Goblin.CreateSimple(root.transform, Vector3.back, "TiaoZhan/libao_xing");
        liBaoXGoblin.SetFadeInTime(0);
        liBaoXGoblin.gameObject.AddComponent<FadeInAndOut>();
        Goblin liBaoXGuang = Goblin.CreateSimple(root.transform, Vector3.forward, "GainCardInfo/guang");
        liBaoXGuang.transform.localScale = new Vector3(2f, 3f, 1f);
        // The glow turns −360° every 10 seconds at constant speed and loops forever.
        iTween.RotateAdd(liBaoXGuang.gameObject, iTween.Hash("z", -360, "time", 10, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

        liBaoX.ButtonCallBack = act;

        return root;
    }

    //处理头像品质
    public static GB_Goblin_Info CardHeadPur(CardOrgAttr cardInfo)
    {
        // Fills the card-head frame info. Grades above 5 use frame 5, so grade 7 gives
        // "comm/kuang_5". Cells 1 to 5 get the frame texture and cell 0 the card head image. The
        // info comes from the static gbd_comm field and is modified through SetCellTexture on
        // every call.
        GB_Goblin_Info info = gbd_comm.lv_kuang_0_pur;
        string pur = "comm/kuang_";
        if (cardInfo.Grade > 5)
        {
            pur += 5;
        }
        else
        {
            pur += cardInfo.Grade;
        }
        info.SetCellTexture(pur, 1);
        info.SetCellTexture(pur, 2);
        info.SetCellTexture(pur, 3);
        info.SetCellTexture(pur, 4);
        info.SetCellTexture(pur, 5);
        info.SetCellTexture("CardHead/" + cardInfo.Image, 0);
        return info;
    }

    /// <summary>
    /// Light black cover (alpha 0.3) of scale 18.03 × 15.375 (246/16), one unit in front.
    /// </summary>
    public static void BlackOnCommon(GameObject parent)
    {
        ComUICtrl.CreatBlackBg(parent, new Vector3(0, 5.954407f, -1f), 18.03125f, 246/16f, 0.3f);
    }

    /// <summary>
    /// Seconds until attack count is full again. The per-point time is reduced by the talent
    /// fraction and multiplied by the points still missing after the one in progress, and the
    /// current timer is added. Worked: reply 600, reduction 0.2, max 10, current 7, timer 120 gives
    /// 600 × 0.8 × 2 = 960 + 120 = 1080. Results below 0 become 0.
    /// </summary>
    public static int CalculateHuiFuTime()
    {
        // The cast truncates the product toward zero before the timer is added.
        int result = (int)(GameDataMng.GameInfo.AttackNumReply * (1 - GameInfoHelp.TalentReduceJunLingTime()) *
                           (GameDataMng.UserInfo.AttackNumMax - GameDataMng.UserInfo.AttackNum - 1)) +
                     GameDataMng.UserInfo.AttackNumNextUpdateTimer;
        if (result < 0)
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Scroll fraction 0..1 that brings an item into view. It counts the visible items in
    /// dictionary order and divides the item's index by the last index. Worked: with 5 visible
    /// items and the target at index 3, the result is 3/4 = 0.75.
    /// </summary>
    public static float CalculateDaoJuScroll(DaoJuID daoJuID)
    {
        int allIndex = 0;
        float daoJuindex = 0;
        foreach (KeyValuePair<int, OneItemInfo> kvp in GameDataMng.GameInfo.Item)
        {
            OneItemInfo temp = kvp.Value;
            // Items with Status 0, reward items and command-token items are skipped, so they don't
            // take up list positions.
            if (temp.Status == 0 || temp.Type == ItemType.JIANG_LI || temp.Type == ItemType.JUN_LING)
            {
                continue;
            }

            if (temp.ID == (int) daoJuID)
            {
                daoJuindex = allIndex;
            }

            ++allIndex;
        }
        // With zero or one visible item the list can't scroll, so the result is 0. This also
        // avoids dividing by zero. An item that isn't found also gives 0.
        if (allIndex == 0 || allIndex == 1)
        {
            return 0;
        }
        return daoJuindex / (allIndex - 1);
    }

    /// <summary>
    /// Three-choice dialog for a full hero roster. The first two choices destroy parent and open a
    /// menu page, and the third opens the all-heroes page without destroying parent.
    /// </summary>
    public static void CreateWuJiangYiMan(GameObject parent)
    {
        CreateDialog_Three(parent, MLString.ZHAO_MU_WU_JIANG_YI_MANG
            , MLString.QIAN_SAN_WU_JIANG, (() =>
            {
                UnityEngine.GameObject.Destroy(parent);
                MainMenuMeths.Inst.SetBtnCardChuShou();
            })
            , MLString.XUN_LIAN_WU_JIANG, (() =>
            {
                UnityEngine.GameObject.Destroy(parent);
                MainMenuMeths.Inst.SetBtnMainQiangHua();
            })
            , MLString.KuoChong_KaBao2, (() =>
            {
                PagesRoot.CreatePageAtRoot<AllWuJiangPage>();
            })
            );
    }

    /// <summary>
    /// Switches every material under obj, children included, to the grey shader. SetComm switches
    /// them back to the normal transparent shader.
    /// </summary>
    public static void SetGray(GameObject obj)
    {
        MeshRenderer[] temp = obj.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer t in temp)
        {
            // Reading Renderer.materials gives each renderer its own material copies, so the
            // shader change doesn't affect other objects that share the material.
            foreach (Material mat in t.materials)
            {
                mat.shader = Shader.Find("myShader/Gray");
            }
        }
    }


    public static void SetComm(GameObject obj)
    {
        MeshRenderer[] temp = obj.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer t in temp)
        {
            foreach (Material mat in t.materials)
            {
                mat.shader = Shader.Find("Custom/Transparent");
            }
        }
    }

    /// <summary>
    /// Text colour tag for a skill level. Levels 1 to 4 each have a tag, and any other level,
    /// including 0 or 5 and above, gets the fifth tag.
    /// </summary>
    public static string SwitchSkillColor(int skillLevel)
    {
        switch (skillLevel)
        {
            case 1:
                return "[#74f038]";
            case 2:
                return "[#5087e8]";
            case 3:
                return "[#6a45f7]";
            case 4:
                return "[#ffee2a]";
            default:
                return "[#f58300]";
        }
    }

    /// <summary>
    /// Builds a "[#RRGGBB]" tag with two upper-case hex digits per channel. Each channel is clamped
    /// to 0..255 first.
    /// </summary>
    public static string ColorTransform(int r, int g, int b)
    {
        return "[#" + (_16To10_Format(r) + _16To10_Format(g) + _16To10_Format(b) + "]");
    }

    /// <summary>
    /// Parses the first "[#RRGGBB]" tag in color into a Color with channels divided by 255. An
    /// empty or null string, or a tag whose ']' is not exactly 8 characters after "[#", gives
    /// white. A non-hex digit makes Int32.Parse throw.
    /// </summary>
    public static UnityEngine.Color ColorTransform(string color)
    {
        if (string.IsNullOrEmpty(color) == true)
        {
            return Color.white;
        }

        int indexHead = color.IndexOf("[#");
        int indexEnd = color.IndexOf("]");
        if ((indexEnd - indexHead) != 8)
        {
            return Color.white;
        }

        int r = System.Int32.Parse(color.Substring(indexHead + 2, 2), System.Globalization.NumberStyles.HexNumber);
        int g = System.Int32.Parse(color.Substring(indexHead + 4, 2), System.Globalization.NumberStyles.HexNumber);
        int b = System.Int32.Parse(color.Substring(indexHead + 6, 2), System.Globalization.NumberStyles.HexNumber);
        return new Color(r / 255.0f, g / 255.0f, b / 255.0f);
    }

    /// <summary>
    /// Pads to two digits. For example, 5 gives "5" and then "05", while 200 gives "C8" unchanged.
    /// </summary>
    private static string _16To10_Format(int input)
    {
        input = Mathf.Clamp(input, 0, 255);
        string info = _16To10(input);
        if (info.Length == 1)
        {
            return info.Insert(0, "0");
        }
        else
        {
            return info;
        }
    }

    /// <summary>
    /// 将十进制转化为十六进制
    /// </summary>
    private static string _16To10(int input)
    {
        // Recursive hex conversion that emits the higher digits first. Worked: 200 % 16 = 8 and
        // 200 / 16 = 12. The recursion on 12 yields "C", then "8" is appended, giving "C8".
        string val = string.Empty;
        int tmp = input % 16;
        input = input / 16;
        if (input > 0)
        {
            val += _16To10(input);
        }

        return val += _16To10Letter(tmp);
    }

    /// <summary>
    /// One hex digit. Values are clamped to 0..15, 10 to 15 become 'A' to 'F', and smaller values
    /// become their decimal digit.
    /// </summary>
    private static string _16To10Letter(int input)
    {
        input = Mathf.Clamp(input, 0, 15);
        switch (input)
        {
            case 10:
                return "A";
            case 11:
                return "B";
            case 12:
                return "C";
            case 13:
                return "D";
            case 14:
                return "E";
            case 15:
                return "F";
            default:
                return input.ToString();
        }
    }

    /// <summary>
    /// Short power text. Values of 10000 and up use whole thousands, so 12345 gives "12K". Values
    /// from 1000 to 9999 keep one decimal, so 1500 gives "1.5K" and 1000 gives "1.0K". Smaller
    /// values, including negatives, are printed as they are.
    /// </summary>
    public static string ModifyZhanLi(int zhanLi)
    {
        if (zhanLi / 10000 > 0)
        {
            return zhanLi / 1000 + "K";
        }
        else if (zhanLi / 1000 > 0)
        {
            return (zhanLi / 1000.0f).ToString("#.0") + "K";
        }
        else
        {
            return zhanLi.ToString();
        }
    }

    /// <summary>
    /// Adds the count label under a reward tile in one of four styles picked by type. Counts of 0
    /// or less add nothing, and a type outside 0 to 3 also adds nothing.
    /// </summary>
    private static void SwitchFormat(GameObject parent, int type, int num, string str, FontSize fontSize)
    {
        if (num <= 0)
        {
            return;
        }
        // 0 puts plain text below the tile, which is narrower and lower for English. 1 puts an "x"
        // count in digit sprites at the lower right. 2 puts text on a small backing, stretched
        // back to 1.25 to undo the backing's 0.8 y-scale. 3 puts small text under the icon.
        switch (type)
        {
            case 0:
                float lines = 100;
                float linesY = -13.04223f;
                if (GameConfig.Language == LanguageType.EN)
                {
                    lines = 24;
                    linesY = -15.943f;
                }
                ComUICtrl.CreatText(parent, new Vector3(0, linesY), "Number", str, Color.white, fontSize,
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, lines);
                break;
            case 1:
                ComUICtrl.CreateNumSprite(parent, new Vector3(9.710551f, -8.323333f, -0.2f)
                    , "ImageNum/SignInNum", 14, NumberSprite.Align.Right).SetNumber("x" + num);
                break;
            case 2:
               
                float textX = 12;
                if (GameConfig.Language == LanguageType.TH)
                {
                    textX = 6.3591f;
                }
                if (GameConfig.Language == LanguageType.EN)
                {
                    textX = 2.8123f;
                }
                AsyncTextureSprite ass =
                    ComUICtrl.CreateAsyncTextureSprite(parent, new Vector3(textX, -8f, -1), "JiangLi/txtbg");
                ass.transform.localScale = new Vector3(1f, 0.8f, 1f);
                SpriteText st = ComUICtrl.CreatText(ass.gameObject, Vector3.back,
                    "descr", str, Color.white, fontSize);
                st.transform.localScale = new Vector3(1, 1.25f, 1);
                break;
            case 3:
                if (GameConfig.Language == LanguageType.EN)
                {
                    CreatText(parent, new Vector3(0, -5.9588f, -2), "Number", str, Color.white,
                        FontSize.SHI, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 30);
                }
                else
                {
                    CreatText(parent, new Vector3(0, -9.705452f, -2), "Number", str, Color.white,
                        FontSize.SHI, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
                }
                break;
        }
    }

    /// <summary>
    /// Reward tile showing a silver-money icon at 0.66 scale. SwitchFormat adds the count label
    /// when gold is above 0.
    /// </summary>
    public static GameObject CreateGold(GameObject parent, Vector3 pos, int gold = 0, FontSize fontSize = FontSize.None, int type = 0)
    {
        Goblin root = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1");
        Goblin icon = Goblin.CreateSimple(root.transform, new Vector3(0, 0, -1), "DaoJu/YinLiang");
        icon.transform.localScale = new Vector3(0.6565357f, 0.6565357f, 1f);
        SwitchFormat(root.gameObject, type, gold, string.Format(MLString.HUO_DE_TONG_QIAN_1, gold), fontSize);
        return root.gameObject;
    }

    public static GameObject CreateYuanBao(GameObject parent, Vector3 pos, int yuanBao = 0, FontSize fontSize = FontSize.None, int type = 0)
    {
        Goblin root = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1");
        Goblin icon = Goblin.CreateSimple(root.transform, new Vector3(0, 0, -1), "DaoJu/YuanBao");
        icon.transform.localScale = new Vector3(0.6565357f, 0.6565357f, 1f);
        SwitchFormat(root.gameObject, type, yuanBao, string.Format(MLString.YuanBao_Num, yuanBao), fontSize);
        return root.gameObject;
    }

    public static GameObject CreateWuJiang(GameObject parent, CardOrgAttr cardInfo, Vector3 pos, int showNum = 0, FontSize fontSize = FontSize.None, bool isNeedStar = true, int type = 0)
    {
        GameObject root = CreateObj(parent, pos, "WuJiangObj", false);
        CreateWuJiang(root, cardInfo, isNeedStar);
        SwitchFormat(root, type, showNum, string.Format(MLString.HUO_DE_DAO_JU_1, cardInfo.Name, showNum), fontSize);
        return root;
    }

    /// <summary>
    /// Tally tile for a card. English draws the private tally-head layout and other languages draw
    /// the card head, and the label adds the tally suffix to the card name.
    /// </summary>
    public static GameObject CreateHuFu(GameObject parent, CardOrgAttr cardInfo, Vector3 pos, int showNum = 0, FontSize fontSize = FontSize.None, int type = 0)
    {
        GameObject root = CreateObj(parent, pos, "HuFuObj", false);
        if (GameConfig.Language == LanguageType.EN)
            CreateHuFu(root, cardInfo, true);
        else
            CreateWuJiang(root, cardInfo, true);
        SwitchFormat(root, type, showNum, string.Format(MLString.HUO_DE_DAO_JU_1, cardInfo.Name + MLString.HU_FU, showNum), fontSize);
        return root;
    }

    /// <summary>
    /// Mystery reward tile with a question-mark icon. With showEmpty, SwitchFormat gets a count of
    /// 1 so the label is always drawn.
    /// </summary>
    public static GameObject CreateEmptyReward(GameObject parent, Vector3 pos, FontSize fontSize = FontSize.None, bool showEmpty = true, int type = 0)
    {
        Goblin root = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1");
        Goblin box = Goblin.CreateSimple(root.transform, new Vector3(0, 0, -1), "JiangLi/shouweizhuge/wenhao");
        box.transform.localScale = new Vector3(0.6791944f, 0.6791944f, 1f);
        if (showEmpty)
        {
            SwitchFormat(root.gameObject, type, 1, MLString.ShenMi_JiangLi, fontSize);
        }
        return root.gameObject;
    }

    /// <summary>
    /// Card head component scaled to 0.7353. Tapping it opens a card info page built from the
    /// card's full info, with Enabled set to false.
    /// </summary>
    static private void CreateWuJiang(GameObject parent, CardOrgAttr cardInfo, bool isNeedStar = true)
    {
        CardCommon head = CreateComponent<CardCommon>(parent.transform, Vector3.zero);
        
        OneCardInfo tempInfo = GameInfoHelp.getOneCardInfo(cardInfo);
        head.Init(tempInfo, isNeedStar);
        // tempInfo is captured by the lambda, so every tap opens the page for this exact card.
        head.HeadAct = (() =>
        {
            CardInfoPage page = PagesRoot.CreatePage<CardInfoPage>(false);
            page.Init(tempInfo, null);
            page.Enabled = false;
        });
        head.transform.localScale = new Vector3(0.7353f, 0.7353f, 1.0f);
    }

    /// <summary>
    /// Card head made of a background cell and a tappable portrait at 0.7 scale. One star per grade
    /// point is added, 4 units apart starting at x −15.65, and the head is shrunk to 0.55.
    /// </summary>
    static private void CreateHuFu(GameObject parent, CardOrgAttr cardInfo, bool isNeedStar = true)
    {
        Goblin head = Goblin.Create(parent.transform, cardInfo.Name, new Vector3(0, 0, 0),
            gbd_TiaoZhan.wujiang_Head);
        head.SetCellTexture("Card/Head/" + cardInfo.ImageBg, 0, 0, 0.5f);
        ImageButton img = ComUICtrl.CreateImageButton(parent.gameObject, new Vector3(0, 0, -1)
            , "Card/Head/" + cardInfo.Image, null, string.Empty);
        img.transform.localScale = new Vector3(0.7f, 0.7f, 1);
        for (int i = 0; i < cardInfo.Grade; ++i)
        {
            Goblin star = Goblin.CreateSimple(head.transform, new Vector3(-15.648f + i * 4, -13.648f, -5),
                "comm/star_Main", null, GBE_Anchor.LowerRight);
            star.transform.localScale = new Vector3(ComUICtrl.ListItemSpacing, ComUICtrl.ListItemSpacing, 1f);
        }
        OneCardInfo tempInfo = GameInfoHelp.getOneCardInfo(cardInfo);
        img.ButtonCallBack = (() =>
        {
            CardInfoPage page = PagesRoot.CreatePage<CardInfoPage>(false);
            page.Init(tempInfo, null);
            page.Enabled = false;
        });
        
        head.transform.localScale = new Vector3(0.55f, 0.55f, 1.0f);
    }

    /// <summary>
    /// Equipment tile, built like the private CreateWuJiang. Its head opens the equipment info
    /// page, and SwitchFormat adds the count label.
    /// </summary>
    public static GameObject CreateEquip(GameObject parent, EquipOrgAttr equipInfo, Vector3 pos, int showNum = 0, FontSize fontSize = FontSize.None, bool isNeedStar = true, int type = 0)
    {
        GameObject obj = CreateObj(parent, pos, "EquipObj");
        EquipCommon head = CreateComponent<EquipCommon>(obj.transform, Vector3.zero);
        OneEquipInfo tempInfo = GameInfoHelp.GetOneEquipInfo(equipInfo);
        head.Init(tempInfo, isNeedStar);
        head.HeadAct = (() =>
        {
            EquipInfoUI page = PagesRoot.CreatePage<EquipInfoUI>(false);
            page.Init(tempInfo, (System.Action<OneEquipInfo>)null);
            page.Enabled = false;
        });
        head.transform.localScale = new Vector3(0.7353f, 0.7353f, 1.0f);
        SwitchFormat(obj, type, showNum, string.Format(MLString.HUO_DE_DAO_JU_1, equipInfo.Name, showNum), fontSize);
        return obj;
    }

    public static GameObject CreateEquipScrap(GameObject parent, EquipOrgAttr equipInfo, Vector3 pos, int showNum = 0, FontSize fontSize = FontSize.None, bool isNeedStar = true, int type = 0)
    {
        GameObject obj = CreateObj(parent, pos, "EquipObj");
        EquipCommon head = CreateComponent<EquipCommon>(obj.transform, Vector3.zero);
        OneEquipInfo tempInfo = GameInfoHelp.GetOneEquipInfo(equipInfo);
        head.Init(tempInfo, isNeedStar);
        head.HeadAct = (() =>
        {
            EquipInfoUI page = PagesRoot.CreatePage<EquipInfoUI>(false);
            page.Init(tempInfo, (System.Action<OneEquipInfo>)null);
            page.Enabled = false;
        });
        head.transform.localScale = new Vector3(0.7353f, 0.7353f, 1.0f);
        SwitchFormat(obj, type, showNum, string.Format(MLString.HUO_DE_DAO_JU_1, equipInfo.Name + MLString.SUI_PIAN, showNum), fontSize);
        return obj;
    }

    /// <summary>
    /// Item tile with the item's icon from the DaoJu folder at 0.577 scale and the standard name
    /// and count label.
    /// </summary>
    public static GameObject CreateItem(GameObject parent, OneItemInfo itemInfo, Vector3 pos, int showNum = 0, FontSize fontSize = FontSize.None, int type = 0)
    {
        Goblin root = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1");
        Goblin icon = Goblin.CreateSimple(root.transform, new Vector3(0, 0, -1), "DaoJu/" + itemInfo.Image);
        icon.transform.localScale = new Vector3(0.5769898f, 0.5769898f, 1f);
        SwitchFormat(root.gameObject, type, showNum, string.Format(MLString.HUO_DE_DAO_JU_1, itemInfo.Name, showNum), fontSize);
        return root.gameObject;
    }

    public static GameObject CreateExploit(GameObject parent, Vector3 pos, int exploit = 0, FontSize fontSize = FontSize.None, int type = 0)
    {
        Goblin root = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1");
        Goblin icon = Goblin.CreateSimple(root.transform, new Vector3(0, 0, -1), "comm/gongxun");
        icon.transform.localScale = new Vector3(0.5769898f, 0.5769898f, 1f);
        SwitchFormat(root.gameObject, type, exploit, string.Format(MLString.HUO_DE_DAO_JU_1, MLString.TALENT_UPDATE_EXPLOIT, exploit), fontSize);
        return root.gameObject;
    }

    /// <summary>
    /// 哨探挑战help
    /// </summary>
    public static UIListItemContainer AddBarItem(string texName, string text)
    {
        // Root-level list row with an image and its text one unit in front (Vector3.back), ready
        // for UIScrollList.AddItem.
        UIListItemContainer container = CreateComponent<UIListItemContainer>(null, Vector3.zero);
        Goblin go = Goblin.CreateSimple(container.transform, Vector3.zero, texName);
        CreatText(go.gameObject, Vector3.back, "Content", text, Color.white);
        return container;
    }

    public static UIListItemContainer AddTextItem(string text)
    {
        UIListItemContainer container = CreateComponent<UIListItemContainer>(null, Vector3.zero);
        CreatText(container.gameObject, new Vector3(-63f, 0, 0), "Content", text, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 125);
        return container;
    }

    /// <summary>
    /// List row with a 616 × 138 background, the icon at x −40 and yellow text "name X num". For
    /// example, name Gold and num 5 give "Gold X 5".
    /// </summary>
    public static UIListItemContainer AddOneItemInfo(string texName, string itemName, int num)
    {
        UIListItemContainer container = CreateComponent<UIListItemContainer>(null, Vector3.zero);
        Goblin goBg = Goblin.CreateSimple(container.transform, gbd_TiaoZhan.SouYeItem, new Rect(0, 0, 616, 138), "TiaoZhan/SeasionTextBG");
        goBg.transform.localPosition = Vector3.zero;
        Goblin.CreateSimple(container.transform, new Vector3(-40, 0, -1), texName);
        CreatText(container.gameObject, new Vector3(5.216323f, 0, -1), "text", itemName + " X " + num, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        return container;
    }

    /// <summary>
    /// List row for a card reward shown at its maximum level, with an "x" count in digit sprites.
    /// isScrap marks it as shards.
    /// </summary>
    public static UIListItemContainer AddOneCardInfo(int cardOrgID, int num, bool isScrap)
    {
        BossRewardCard head = CreateComponent<BossRewardCard>(null, Vector3.zero);
        OneCardInfo tempInfo = GameInfoHelp.GetMaxLevelOneCardInfo(GameInfoHelp.GetOneCardInfo(cardOrgID).OrgAttr);
        head.SetCardIDInfo(tempInfo, true, isScrap);
        NumberSprite numSprite = CreateNumSprite(head.gameObject, new Vector3(-15, 0, -5), "ImageNum/LevelNum", 35,
            NumberSprite.Align.Left);
        numSprite.SetNumber("x" + num);
        return head;
    }

    public static UIListItemContainer AddOneEquipInfo(int cardOrgID, int num, bool isScrap)
    {
        BossRewardEquip head = CreateComponent<BossRewardEquip>(null, Vector3.zero);
        OneEquipInfo tempInfo = GameInfoHelp.GetOneEquipInfo(cardOrgID);
        head.SetEquipIDInfo(tempInfo, true, isScrap);
        NumberSprite numSprite = CreateNumSprite(head.gameObject, new Vector3(-15, 0, -5), "ImageNum/LevelNum", 35,
            NumberSprite.Align.Left);
        numSprite.SetNumber("x" + num);
        return head;
    }

    /// <summary>
    /// Adds one list row per reward entry in a fixed order: cards, card shards, equipment,
    /// equipment shards, items, then money and gold ingots. Null categories are skipped.
    /// </summary>
    public static void AddOneGroupReward(UIScrollList list, bagReward reward)
    {
        if (reward.Card != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.Card)
            {
                list.AddItem(AddOneCardInfo(kvp.Key, kvp.Value, false).gameObject);
            }
        }
        if (reward.CShred != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.CShred)
            {
                list.AddItem(AddOneCardInfo(kvp.Key, kvp.Value, true).gameObject);
            }
        }
        if (reward.Equip != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.Equip)
            {
                list.AddItem(AddOneEquipInfo(kvp.Key, kvp.Value, false).gameObject);
            }
        }
        if (reward.EquipScrap != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.EquipScrap)
            {
                list.AddItem(AddOneEquipInfo(kvp.Key, kvp.Value, true).gameObject);
            }
        }
        if (reward.Item != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.Item)
            {
                // Item IDs missing from GameInfo.Item, or mapped to null, are skipped without a
                // row.
                OneItemInfo tempInfo;
                if (GameDataMng.GameInfo.Item.TryGetValue(kvp.Key, out tempInfo) && tempInfo != null)
                    list.AddItem(AddOneItemInfo("DaoJu/" + tempInfo.Image, tempInfo.Name, kvp.Value).gameObject);
            }
        }
        // Any non-zero amount, negative ones included, gets a row.
        if (reward.Gold != 0)
        {
            list.AddItem(AddOneItemInfo("DaoJu/YinLiang", MLString.TONG_QIAN, reward.Gold).gameObject);
        }
        if (reward.YuanBao != 0)
        {
            list.AddItem(AddOneItemInfo("DaoJu/YuanBao", MLString.YUAN_BAO, reward.YuanBao).gameObject);
        }
    }

    /// <summary>
    /// Same as AddOneGroupReward, except that card and equipment shards are shown as a question
    /// mark with their grade and a count, instead of the real card or equipment.
    /// </summary>
    public static void AddVisualOneGroupReward(UIScrollList list, bagReward reward)
    {
        if (reward.Card != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.Card)
            {
                list.AddItem(AddOneCardInfo(kvp.Key, kvp.Value, false).gameObject);
            }
        }
        if (reward.CShred != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.CShred)
            {
                UIListItemContainer container = CreateComponent<UIListItemContainer>(null, Vector3.zero);
                Goblin goBg = Goblin.CreateSimple(container.transform, gbd_TiaoZhan.SouYeItem, new Rect(0, 0, 616, 138), "TiaoZhan/SeasionTextBG");
                goBg.transform.localPosition = Vector3.zero;
                Goblin.CreateSimple(container.transform, new Vector3(-40, 0, -1), "Equips/wenhao");
                OneCardInfo tempInfo = GameInfoHelp.GetMaxLevelOneCardInfo(GameInfoHelp.GetOneCardInfo(kvp.Key).OrgAttr);
                // The label is the grade number followed by the shard text. For example, grade 3
                // gives "3星虎符碎片".
                SpriteText st = CreatText(container.gameObject, new Vector3(-27.5f, 0, -5), "RewardDesc", tempInfo.Grade + "星虎符碎片", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
                NumberSprite numSprite = CreateNumSprite(container.gameObject, new Vector3(1, 0, -5), "ImageNum/LevelNum", 35,
                    NumberSprite.Align.Left);
                numSprite.SetNumber("x" + kvp.Value);
                list.AddItem(container);
            }
        }
        if (reward.Equip != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.Equip)
            {
                list.AddItem(AddOneEquipInfo(kvp.Key, kvp.Value, false).gameObject);
            }
        }
        if (reward.EquipScrap != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.EquipScrap)
            {
                UIListItemContainer container = CreateComponent<UIListItemContainer>(null, Vector3.zero);
                Goblin goBg = Goblin.CreateSimple(container.transform, gbd_TiaoZhan.SouYeItem, new Rect(0, 0, 616, 138), "TiaoZhan/SeasionTextBG");
                goBg.transform.localPosition = Vector3.zero;
                Goblin.CreateSimple(container.transform, new Vector3(-40, 0, -1), "Equips/wenhao");
                OneEquipInfo tempInfo = GameInfoHelp.GetOneEquipInfo(kvp.Key);
                SpriteText st = CreatText(container.gameObject, new Vector3(-27.5f, 0, -5), "RewardDesc", tempInfo.Grade + "星装备碎片", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
                NumberSprite numSprite = CreateNumSprite(container.gameObject, new Vector3(1, 0, -5), "ImageNum/LevelNum", 35,
                    NumberSprite.Align.Left);
                numSprite.SetNumber("x" + kvp.Value);
                list.AddItem(container);
            }
        }
        if (reward.Item != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.Item)
            {
                OneItemInfo tempInfo;
                if (GameDataMng.GameInfo.Item.TryGetValue(kvp.Key, out tempInfo) && tempInfo != null)
                    list.AddItem(AddOneItemInfo("DaoJu/" + tempInfo.Image, tempInfo.Name, kvp.Value).gameObject);
            }
        }
        if (reward.Gold != 0)
        {
            list.AddItem(AddOneItemInfo("DaoJu/YinLiang", MLString.TONG_QIAN, reward.Gold).gameObject);
        }
        if (reward.YuanBao != 0)
        {
            list.AddItem(AddOneItemInfo("DaoJu/YuanBao", MLString.YUAN_BAO, reward.YuanBao).gameObject);
        }
    }

    //将AutoSprite图片进行切线变斜
    public static void SetGoblinSkewing(Goblin gb, float angle)
    {
        // Skews an image by moving its vertices sideways. MeshFilter.mesh gives this object its
        // own mesh copy, so other objects using the mesh are not affected.
        Mesh mesh = gb.GetComponent<MeshFilter>().mesh;
        Vector3[] vertices = mesh.vertices;

        GB_CELL_INFO cell = gb.M_GBInfo.Cells[0];
        Rect sizeRect = cell.SizeRect;

        // Shift = half the first cell's height × Math.Atan(angle) × 0.20833333. Worked: height 100
        // and angle 1 give 50 × 0.785 × 0.2083 ≈ 8.18.
        float changeValue = sizeRect.height / 2 * (float)Math.Atan(angle) * 0.20833333f;
        // Vertices 0 and 2 move by +shift and vertices 1 and 3 by −shift, so opposite edges slide
        // in opposite directions.
        vertices[0].x += changeValue;
        vertices[1].x -= changeValue;
        vertices[2].x += changeValue;
        vertices[3].x -= changeValue;
        mesh.vertices = vertices;
    }

    /// <summary>
    /// Colour tag for a military rank level. After subtracting 1, values up to 3 (levels 1 to 4)
    /// get the first colour, up to 6 the second, up to 9 the third and up to 12 the fourth. Higher
    /// levels get the fifth, and levels 0 or below get the first.
    /// </summary>
    public static string ColorMilitaryRank(int level)
    {
        level--;
        if (level <= 3)
        {
            return ColorTransform(116, 240, 56);
        }
        if (level <= 6)
        {
            return ColorTransform(80, 135, 232);
        }
        if (level <= 9)
        {
            return ColorTransform(106, 69, 247);
        }
        if (level <= 12)
        {
            return ColorTransform(255, 238, 42);
        }
        return ColorTransform(245, 131, 0);
    }

    /// <summary>
    /// Floating tip at y 50 that SetData shows for 2.5.
    /// </summary>
    public static void CreatePopTip(string tip)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(tip, 2.5f);
    }

    /// <summary>
    /// Reads a stored int array saved as JSON by SaveArray. Any exception while reading or parsing,
    /// such as a missing or malformed value, returns defaultArray instead.
    /// </summary>
    public static int[] GetArray(string userKey, int[] defaultArray)
    {
        try
        {
            string json = UserSetting.getCurUserSetting().getAttr(userKey, string.Empty);
            return JsonMapper.ToObject<List<int>>(json).ToArray();
        }
        catch
        {
            return defaultArray;
        }
    }

    public static void SaveArray(string userKey, int[] array)
    {
        // A null array is not written, so the last saved value stays in place. An empty array is
        // written as "[]".
        if (array == null)
        {
            return;
        }
        UserSetting.getCurUserSetting().setAttr(userKey, JsonMapper.ToJson(array), string.Empty);
    }

    /// <summary>
    /// Name backing for VIP levels. Below 11 an empty root is returned. Level 11 uses "name_bg01"
    /// and 12 uses "name_bg02". Levels above 12 fall through the switch and keep the bare
    /// "vip/name_bg" path.
    /// </summary>
    public static GameObject createTextBlinkBg(GameObject parent, Vector3 pos, int vipLevel = 0)
    {
        GameObject root = CreateObj(parent, pos, "TextBlinkBg", false);
        if (vipLevel < 11)
        {
            return root;
        }
        string texPath = "vip/name_bg";
        switch (vipLevel)
        {
            case 11:
                texPath += "01";
                break;
            case 12:
                texPath += "02";
                break;
        }
        Goblin.CreateSimple(root.transform, new Vector3(0, 0, 1), texPath);
        // The particle effect prefab is instantiated one unit in front of the backing, which sits
        // at z 1.
        GameObject effect = GameObject.Instantiate(Resources.Load("Particles/fx_vip_bg", typeof(GameObject))) as GameObject;
        effect.transform.parent = root.transform;
        effect.transform.localPosition = new Vector3(0, 0, -1);
        return root;
    }

    #endregion
}
