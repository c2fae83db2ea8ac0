/*
 * Shows a skill dialog panel. Init stores the image, message and side, and Start, which needs Init
 * called first, builds a background, a card sprite and wrapped white text. The up flag mirrors the
 * layout and puts the panel 100 units off to one side, and Update then slides its x back toward
 * zero.
 */
using UnityEngine;

public class BattleDialog : MyPanelBase
{
    private string image;
    private string message;
    private bool up;
    public void Init(string image, string message, bool up)
    {
        this.image = image;
        this.message = message;
        this.up = up;
    }
	// Use this for initialization
	public override void Start()
	{
        base.Start();
        Goblin.CreateSimple(transform, new Vector3(0, 0, 0), "BattlePage/skill_bg");
        var go=Goblin.CreateSimple(transform, new Vector3(up ? 35 : -35, 12, -1), "Cards/" + image);
        if (GameConfig.IsHdVer)
            go.transform.localScale=new Vector3(0.7f,0.7f,1.0f);
        else
            go.transform.localScale = new Vector3(1.4f, 1.4f, 1.0f);
        ComUICtrl.CreatText(gameObject, new Vector3(up ? -60 : 0, 5, -1), "message", message, Color.white, FontSize.None,
        SpriteText.Anchor_Pos.Upper_Left,SpriteText.Alignment_Type.Left,65,0,true);

        transform.localPosition = new Vector3(up ? -100 : 100, up ? 50 : -50, -20);
	}

    protected override void Update() {
        base.Update();
        if (transform.localPosition.x != 0)
        {
            var p = transform.localPosition;
            // Each frame keeps 80% of the offset, so 100 becomes 80 and then 64; below 1 it snaps
            // to 0 so the slide finishes.
            p.x *= 0.8f;
            if (Mathf.Abs(p.x) < 1)
                p.x = 0;
            transform.localPosition = p;
        }
    }
}
