/*
 * Plays an equipment upgrade scene built from the "fbx/jinhua" prefab. Create puts the prefab
 * under a new holder object at z -400, attaches this component and calls Init with the new,
 * secondary and old equipment. Init walks the prefab's child renderers by name: it hides planes,
 * places cards for the old and secondary equipment, loads textures and builds a text panel
 * comparing the stats. Two seconds later ChangeCard adds a card for the new equipment on the same
 * plane as the old card. Init stores the three equipment fields before CreateTextPart and
 * ChangeCard read them.
 */
using System;
using UnityEngine;

public class CuiLianMedia : MonoBehaviour
{
    private OneEquipInfo _newEquip;
    private OneEquipInfo _viceEquip;
    private OneEquipInfo _oldEquip;
    private Renderer _render1;

    protected string ColorWhite = "[#ffffff]";
    /// <summary>
    /// Same green that CreateTextPart writes inline in front of the old attribute value.
    /// </summary>
    protected string ColorGreen
    {
        get
        {
            return ComUICtrl.ColorTransform(93, 254, 56);
        }
    }

    public void Init(OneEquipInfo newEquip,OneEquipInfo viceEquip,OneEquipInfo oldEquip)
    {
        _newEquip = newEquip;
        _viceEquip = viceEquip;
        _oldEquip = oldEquip;
        // Scratch outputs that both TryLoadExtTex calls write through ref.
        short width = 0, height = 0;
        // Reading r.material in Unity gives each renderer its own material instance, so the alpha
        // changes below affect only that plane.
        Renderer[] rList = GetComponentsInChildren<Renderer>();
        // The name checks are separate ifs rather than else-ifs, so every renderer is tested
        // against every name.
        foreach (Renderer r in rList)
        {
            Material mtrl = r.material;
            GameObject obj = r.gameObject;
            if (r.name == "Plane105")
            {                
                Color col = mtrl.color;
                col.a = 0;
                mtrl.color = col;
                // ChangeCard places its card on this renderer, so it is only set when a child
                // named Plane105 exists.
                _render1 = r;
                Xunliancard card1 = MyPanelBase.CreatePanel<Xunliancard>(r.transform, new Vector3(0, 2f, -17.4735f));
                card1.Init(_oldEquip);
                card1.transform.localScale = new Vector3(0.65f, 0.65f, 1f);
                card1.transform.Rotate(90, 0, 0);
                // Invoke looks the method up by name, so renaming ChangeCard silently stops the
                // delayed card.
                this.Invoke("ChangeCard", 2);
            }
            if (r.name == "Plane01")
            {
                Color col = mtrl.color;
                col.a = 0;
                mtrl.color = col;
                Xunliancard card = MyPanelBase.CreatePanel<Xunliancard>(r.transform, Vector3.zero);
                card.Init(_viceEquip);
                card.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
                card.transform.Rotate(270, 180, 0);
            }
            if (r.name == "Plane104")
            {
                Color col = mtrl.color;
                col.a = 0;
                mtrl.color = col;


            }
            if (r.name == "Plane02")
            {
                Color col = mtrl.color;
                col.a = 0;
                mtrl.color = col;
            }
            if (r.name == "Plane24")
            {
                Color col = mtrl.color;
                col.a = 0;
                mtrl.color = col;
                CreateTextPart(r.gameObject);
            }
            if (r.name == "pPlane03")
            {
                mtrl.mainTexture = LPK_Manager.TryLoadExtTex("QiangHua/bg", ref width, ref height);
                obj.transform.localPosition = new Vector3(0, 0, 15);
            }
            if (r.name == "Plane04") 
            {
                mtrl.mainTexture = LPK_Manager.TryLoadExtTex("fbx/light_y", ref width, ref height);
            }
            if (r.name == "Plane03")
            {
                obj.SetActive(false);
            }
            if (r.name == "Plane106")
            {
                mtrl.color = Color.clear;
            }
        }
    }
    private void ChangeCard()
    {
        // Same parent and rotation as the old card, but y 3.016 instead of 2, so it sits slightly
        // above the old card.
        Xunliancard card1 = MyPanelBase.CreatePanel<Xunliancard>(_render1.transform, new Vector3(0f, 3.016072f, -17.4735f));
        card1.Init(_newEquip);
        card1.transform.localScale = new Vector3(0.65f, 0.65f, 1f);
        card1.transform.Rotate(90, 0, 0);
    }
    /// <summary>
    /// Builds the stat panel on the given plane and returns its root.
    /// </summary>
    private Goblin CreateTextPart(GameObject juexingText)
    {
        Goblin nGoblin = Goblin.CreateSimple(juexingText.transform, gbd_comm.TextBG1, new Rect(0, 0, 600, 200), "InputBox");
        nGoblin.transform.localPosition = new Vector3(0, 0, -1);
        // Scale 0.03125 (1/32) shrinks the 600x200 panel to 18.75x6.25 units on the plane.
        nGoblin.transform.localScale = new Vector3(0.03125f, 0.03125f, 0.03125f);
        Goblin BGGoblin = Goblin.CreateSimple(nGoblin.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 590, 198), "_TextBg");
        // z +1 puts the 590x198 background behind the text, which is drawn at z -5.
        BGGoblin.transform.localPosition = new Vector3(0, 0, 1);
        BGGoblin.SetCellColor(new Color(1f, 1f, 1f, 0.2f), 0, 0);//设置颜色
        Goblin temp11 = Goblin.CreateSimple(nGoblin.transform, new Vector3(0f, 5.629471f, -1), "CommonBtnUI/baixian");
        temp11.transform.localScale = new Vector3(0.5514827f, 0.6488031f, 1);

        #region title
        // Panel-local columns; the level line is anchored right at x2 and the attribute line left
        // at x.
        float x = -49.37936f;//左
        float x1 = 0f;//中
        float x2 = 48.98504f;//右
        float ty = 10.86631f;
        float detay = 9.881062f;
        float tz = -5;
        //等级
        ComUICtrl.CreatText(nGoblin.gameObject, new Vector3(x2, ty, tz), "DengJi", (string.Format(MLString.DENG_JI3, _newEquip.Level)), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);//等级信息
        //卡名称
        ComUICtrl.CreatText(nGoblin.gameObject, new Vector3(-50.1994f, 13.8956f), "CardNameValue", _newEquip.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);//B0卡的名字   

        // Fills the type's attribute template with the old value in green plus the gain. For
        // example, old 120 and new 150 give "120+30".
        ComUICtrl.CreatText(nGoblin.gameObject, new Vector3(x, ty - detay, tz), "GongJi", string.Format(EquipEffect.GetAttrStr_Format(_newEquip.Type),
            ComUICtrl.ColorTransform(93, 254, 56) + (_oldEquip.Attribute) + "+" + (_newEquip.Attribute - _oldEquip.Attribute)), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);//属性信息
        #endregion

        return nGoblin;
    }

    private void Start()
    {
        

        
    }

    /// <summary>
    /// Returns null on every path, so callers can only reach the media through the holder object it
    /// creates under parent.
    /// </summary>
    public static JueXingMedia Create(Transform parent,OneEquipInfo newEquip,OneEquipInfo vicecard,OneEquipInfo oldEquip)
    {
        GameObject bgObj = ComUICtrl.CreateObj(parent.gameObject, new Vector3(0, 0, -400), "WhitePer", false);
        object temp33 = GameObject.Instantiate(Resources.Load("fbx/jinhua", typeof(GameObject)));
        GameObject temp34 = temp33 as GameObject;//卡背的预设体
        // The as cast yields null when the loaded asset is not a GameObject, and in that case
        // nothing is attached.
        if (temp34 != null)//GameObject类型即使为空仍不是空指针
        {
            temp34.transform.parent = bgObj.transform;
            temp34.transform.localPosition = new Vector3(0, 0, 0);
            temp34.transform.localScale = Vector3.one;
            temp34.transform.Rotate(new Vector3(0, 0, 0));
            CuiLianMedia media = temp34.AddComponent<CuiLianMedia>();
            media.Start();
            media.Init(newEquip, vicecard,oldEquip);
        }
        return null;
    }
}
