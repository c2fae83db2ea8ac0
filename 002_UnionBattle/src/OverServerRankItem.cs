/*
 * One row of the rank list: four tinted cells side by side, each with a text label, for rank,
 * points, nickname and server id. Start2 builds the cells and labels and uses the row index to
 * alternate red and blue textures. SetInfo fills the labels from a MsgFormat or blanks them for
 * null, which the rank panel uses for padding rows. SetInfo writes to labels created in Start2, so
 * Start2 must have run first.
 */
using UnityEngine;

public class OverServerRankItem : UIListItemContainer
{
    private SpriteText rankText;
    private SpriteText scoreText;
    private SpriteText nameText;
    private SpriteText serverText;
    private Goblin bg1;
    private Goblin bg2;
    private Goblin bg3;
    private Goblin bg4;
    private OverServerRankPanel.MsgFormat playerInfo;

    public override void Start2()
    {
        base.Start2();

        // Used as the shared height of all four cell rects.
        float offsetY = 40.416f;

        // The cell x positions of -54.8, -27.7, 9.0 and 49.1 line up under the panel's column
        // headers at -55, -27.5, 9 and 50.
        bg1 = Goblin.CreateSimple(transform, gbd_Union.ResultCell, new Rect(0, 0, 119.00f, offsetY), "bg2");
        bg1.transform.localPosition = new Vector3(-54.80f, 0f, 0);
        bg1.setShader("Custom/TransparentAdd");


        bg2 = Goblin.CreateSimple(transform, gbd_Union.ResultCell, new Rect(0, 0, 138.50f, offsetY), "bg2");
        bg2.transform.localPosition = new Vector3(-27.70f, 0f, 0);
        bg2.setShader("Custom/TransparentAdd");

        bg3 = Goblin.CreateSimple(transform, gbd_Union.ResultCell, new Rect(0, 0, 212.85f, offsetY), "bg3");
        bg3.transform.localPosition = new Vector3(9.00f, 0f, 0);
        bg3.setShader("Custom/TransparentAdd");

        bg4 = Goblin.CreateSimple(transform, gbd_Union.ResultCell, new Rect(0, 0, 169.00f, offsetY), "bg4");
        bg4.transform.localPosition = new Vector3(49.10f, 0f, 0);
        bg4.setShader("Custom/TransparentAdd");

        // Even rows are red and odd rows are blue: index 0 is red, 1 is blue, 2 is red.
        string resName = index % 2 == 0 ? "Union/Battle/result_cell_red" : "Union/Battle/result_cell_blue";
        bg1.SetCellTexture(resName,0,0,0.5f);
        bg2.SetCellTexture(resName, 0, 0, 0.5f);
        bg3.SetCellTexture(resName, 0, 0, 0.5f);
        bg4.SetCellTexture(resName, 0, 0, 0.5f);

        // Each label is parented to its cell, so it sits centred on that cell, and at z -1 it is
        // drawn in front.
        rankText = ComUICtrl.CreatText(bg1.gameObject, new Vector3(0, 0, -1), "RankText" + index, string.Empty, Color.white);
        scoreText = ComUICtrl.CreatText(bg2.gameObject, new Vector3(0, 0, -1), "ScoreText" + index, string.Empty, Color.white);
        nameText = ComUICtrl.CreatText(bg3.gameObject, new Vector3(0, 0, -1), "NameText" + index, string.Empty, Color.white);
        serverText = ComUICtrl.CreatText(bg4.gameObject, new Vector3(0, 0, -1), "NameText" + index, string.Empty, Color.white);
    }

    public void SetInfo(OverServerRankPanel.MsgFormat playerInfo)
    {
        this.playerInfo = playerInfo;

        // A null entry blanks all four labels, leaving an empty padding row.
        if (playerInfo == null)
        {
            rankText.Text = string.Empty;
            scoreText.Text = string.Empty;
            nameText.Text = string.Empty;
            serverText.Text = string.Empty;

        }
        else
        {
            // A rank of 0 shows MLString.NOTHING instead of "0"; any other rank, such as 3, shows
            // as "3".
            rankText.Text = playerInfo.Rank == 0? MLString.NOTHING: playerInfo.Rank.ToString();
            scoreText.Text = playerInfo.points.ToString();
            nameText.Text = playerInfo.nickname;
            serverText.Text = playerInfo.serverid;
        }
    }
}
