/*
 * Draws a two-sided bar: a red left part and a blue right part split one texture width in
 * proportion to two values. An animated glow marks the boundary, and the two numbers are printed
 * above. Init only stores the values. Start builds the sprites, records the red texture's source
 * rect as the full bar size, and then calls UpdateValue with the stored values. UpdateValue uses
 * objects that only Start creates, so calling it before Start has run finds them unset.
 */
using UnityEngine;

public class CompareBar : MonoBehaviour
{
    private int left;
    private int right;

    /// <summary>
    /// 红色（左）进度条
    /// </summary>
    private AsyncTextureSprite bar_left;
    /// <summary>
    /// Blue (right) part, cut from the source width that the red part leaves over.
    /// </summary>
    private AsyncTextureSprite bar_right;
    /// <summary>
    /// 光
    /// </summary>
    private SpriteSheet guang;

    private DJText txtLeft;
    private DJText txtRight;

    /// <summary>
    /// Full source rect of the red texture, captured once in Start; every UpdateValue call splits
    /// this width.
    /// </summary>
    private Rect orgSize;

    public CompareBar() { }

    private void Start()
    {
        string prefx = "Union/Battle/bar_";
        bar_left = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(this.gameObject, Vector3.zero, prefx + "red", null);
        bar_right = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(this.gameObject, Vector3.zero, prefx + "blue", null);
        orgSize = bar_left.SrcTexRect;
        // This glow background is not kept in a field, so UpdateValue never moves it; only guang
        // follows the boundary.
        SpriteSheet kuang = ComUICtrl.CreateSpriteSheet(this.gameObject, ComUICtrl.screenPos2WorldPos(new Vector3(0, 0, -1)), "Union/Battle/guang_bg", 3);
        kuang.speed = 4;
        guang = ComUICtrl.CreateSpriteSheet(this.gameObject, new Vector3(0, 0, -1), "Union/Battle/guang", 3);
        guang.speed = 4;

        txtLeft = ComUICtrl.CreateTextDJ(this.gameObject, new Vector3(-36.15973f, 7.552647f, -1), "MyPercent", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        ComUICtrl.CreateTextDJ(this.gameObject, new Vector3(0f, 7.552647f, -1), "text", MLString.UnionBattle_VP, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        txtRight = ComUICtrl.CreateTextDJ(this.gameObject, new Vector3(36.15973f, 7.552647f, -1), "EnemyPercent", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        // init value
        UpdateValue(left, right);
    }

    public void Init(int leftValue, int rightValue)
    {
        left = leftValue;
        right = rightValue;
    }

    public void UpdateValue(int leftValue, int rightValue)
    {
        // With both values zero the split stays at half. sum is a float, so the division is not
        // integer division.
        float percent = 0.5f;
        float sum = leftValue + rightValue;
        if (sum != 0) percent = leftValue / sum;
        // 11 pixels stay reserved at each end, so neither side vanishes. Example: width 200,
        // values 30 and 10 give percent 0.75 and pixLeft = 178*0.75+11 = 144.5; a left value of 0
        // gives 11.
        float pixLeft = (orgSize.width - 22f) * percent + 11f;

        // The red rect takes the first pixLeft source pixels and the blue rect takes the rest,
        // starting at x+pixLeft, so the two cover the original width once.
        bar_left.SetRect(new Rect(orgSize.x, orgSize.y, pixLeft, orgSize.height));
        bar_right.SetRect(new Rect(orgSize.x + pixLeft, orgSize.y, orgSize.width - pixLeft, orgSize.height));

        // Each part is centered on its own span of a bar centered at 0: red spans -W/2 to
        // -W/2+pixLeft, blue spans from there to W/2. The glow sits exactly on the boundary.
        bar_left.transform.localPosition = ComUICtrl.screenPos2WorldPos(new Vector3(-(orgSize.width - pixLeft) / 2, 0));
        bar_right.transform.localPosition = ComUICtrl.screenPos2WorldPos(new Vector3(pixLeft / 2, 0));
        guang.transform.localPosition = ComUICtrl.screenPos2WorldPos(new Vector3(-orgSize.width/2+pixLeft, 0, -1));

        // The labels show the raw values, not percentages.
        txtLeft.Text = leftValue.ToString();
        txtRight.Text = rightValue.ToString();
    }

    private void Update()
    {
    }
}
