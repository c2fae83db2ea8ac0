/*
 * Create is the only way in. It puts the loaded model under a new holder at z -400 in front of the
 * parent, adds this component, copies the two cards and six stat values into its fields, then runs
 * Init. Init visits each child renderer once and handles it by name. The card planes are made
 * transparent and get a CardCommon child. Other planes are cleared, retextured, moved or hidden.
 * One plane carries the stat panel. The stats are read only by CreateTextPart, so they must be set
 * before Init runs.
 */
using UnityEngine;

/// <summary>
/// Builds the awakening scene on the "fbx/jinhua" model, as CuiLianMedia does for refining: the
/// main card and the secondary card sit on named planes, and a text panel shows the main card's
/// attack, defence and HP with the gains in green.
/// </summary>
public class JueXingMedia : MonoBehaviour
{
    /// <summary>
    /// Filled by Create before Init; CreateTextPart reads _mainCard for the name and level line.
    /// </summary>
    private OneCardInfo _mainCard;
    private OneCardInfo _viceCard;
    /// <summary>
    /// Base values and their gains. Both are cast to int when shown, so 12.9 appears as 12.
    /// </summary>
    private float _att, _def, _hp, _addAtt, _addDef, _addHp;

    public static JueXingMedia Create(Transform parent, OneCardInfo mainCard, OneCardInfo viceCard, float att, float def, float hp,
        float addAtt, float addDef, float addHp)
    {
        // Holder object for the whole scene; the model is parented to it below.
        GameObject bgObj = ComUICtrl.CreateObj(parent.gameObject, new Vector3(0, 0, -400), "WhitePer", false);
        GameObject model = GameObject.Instantiate(Resources.Load("fbx/jinhua", typeof(GameObject))) as GameObject;
        if (model == null)
        {
            return null;
        }
        model.transform.parent = bgObj.transform;
        // Zero position and unit scale put the model exactly on the holder, whatever its prefab
        // transform was.
        model.transform.localPosition = Vector3.zero;
        model.transform.localScale = Vector3.one;
        JueXingMedia media = model.AddComponent<JueXingMedia>();
        media._mainCard = mainCard;
        media._viceCard = viceCard;
        media._att = att;
        media._def = def;
        media._hp = hp;
        media._addAtt = addAtt;
        media._addDef = addDef;
        media._addHp = addHp;
        // Init runs last because the text panel it builds reads the fields set just above.
        media.Init();
        return media;
    }

    private void Init()
    {
        // TryLoadExtTex writes the loaded texture's size into these; nothing here reads them
        // afterwards.
        short width = 0, height = 0;
        // Renderers whose names are not in the switch are left as the model has them.
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
        {
            // Renderer.material gives this renderer its own material instance, so these edits do
            // not reach other users of the shared material.
            Material mtrl = r.material;
            switch (r.name)
            {
                case "Plane105":
                    SetClear(mtrl);
                    AddCard(r.transform, _mainCard, new Vector3(0, 2f, -17.4735f), 0.65f, new Vector3(90, 0, 0));
                    break;
                case "Plane01":
                    SetClear(mtrl);
                    AddCard(r.transform, _viceCard, Vector3.zero, 0.6f, new Vector3(270, 180, 0));
                    break;
                case "Plane104":
                case "Plane02":
                    SetClear(mtrl);
                    break;
                case "Plane24":
                    SetClear(mtrl);
                    CreateTextPart(r.gameObject);
                    break;
                case "pPlane03":
                    // The background plane is pushed back to z 15 in its parent's space, behind
                    // the cards.
                    mtrl.mainTexture = LPK_Manager.TryLoadExtTex("QiangHua/bg", ref width, ref height);
                    r.transform.localPosition = new Vector3(0, 0, 15);
                    break;
                case "Plane04":
                    mtrl.mainTexture = LPK_Manager.TryLoadExtTex("fbx/light_y", ref width, ref height);
                    break;
                case "Plane03":
                    r.gameObject.SetActive(false);
                    break;
                case "Plane106":
                    // Color.clear zeroes the colour channels as well as alpha, unlike SetClear,
                    // which keeps the RGB.
                    mtrl.color = Color.clear;
                    break;
            }
        }
    }

    private static void SetClear(Material mtrl)
    {
        // Color is a struct, so the copy is changed and written back; only alpha becomes 0.
        Color col = mtrl.color;
        col.a = 0;
        mtrl.color = col;
    }

    private static void AddCard(Transform plane, OneCardInfo cardInfo, Vector3 pos, float scale, Vector3 rotate)
    {
        // The card becomes a child of the plane at pos. It is scaled in x and y only, then turned
        // by the given Euler angles about its own axes.
        CardCommon card = ComUICtrl.CreateComponent<CardCommon>(plane, pos);
        card.Init(cardInfo);
        card.transform.localScale = new Vector3(scale, scale, 1f);
        card.transform.Rotate(rotate.x, rotate.y, rotate.z);
    }

    private void CreateTextPart(GameObject plane)
    {
        // The 600x200 panel scaled by 0.03125 (1/32) spans 18.75 x 6.25 units of the plane.
        Goblin nGoblin = Goblin.CreateSimple(plane.transform, gbd_comm.TextBG1, new Rect(0, 0, 600, 200), "InputBox");
        nGoblin.transform.localPosition = new Vector3(0, 0, -1);
        nGoblin.transform.localScale = new Vector3(0.03125f, 0.03125f, 0.03125f);
        Goblin textBg = Goblin.CreateSimple(nGoblin.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 590, 198), "_TextBg");
        textBg.transform.localPosition = new Vector3(0, 0, 1);
        // Light 20% white tint behind the text.
        textBg.SetCellColor(new Color(1f, 1f, 1f, 0.2f), 0, 0);

        ComUICtrl.CreatText(nGoblin.gameObject, new Vector3(-50.1994f, 13.8956f, -5), "CardName", _mainCard.Name, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        // Level is shown plus one, so a stored 0 reads as 1.
        ComUICtrl.CreatText(nGoblin.gameObject, new Vector3(48.98504f, 13.8956f, -5), "DengJi", string.Format(MLString.DENG_JI3, _mainCard.Level + 1), Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);

        string[] names = { MLString.GONG_JI, MLString.FANG_YU, MLString.SHENG_MING };
        float[] values = { _att, _def, _hp };
        float[] adds = { _addAtt, _addDef, _addHp };
        // Three columns 33 units apart: x = -49.38, -16.38, 16.62.
        for (int i = 0; i < names.Length; i++)
        {
            // Name, base value, then the gain after the green colour code, e.g. attack 120 with
            // +15.
            ComUICtrl.CreatText(nGoblin.gameObject, new Vector3(-49.37936f + 33f * i, 1f, -5), "Attr" + i,
                names[i] + (int)values[i] + ComUICtrl.ColorGreen + "+" + (int)adds[i], Color.white, FontSize.BETWEEN,
                SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        }
    }
}
