/*
 * Plays a timed result animation after combining a main card with a vice card. Start builds the
 * stat display through JueXingMedia from the values stored by Init, then schedules two effects by
 * name with Invoke. LiuXing at 1.5 s adds a streak effect and starts the closing blink, and
 * JingGuang at 2.0 s adds a flash effect with a texture loaded at run time. When the blink ends,
 * EndAction runs the caller's finish action, or opens JueXingPage when none was given. One of the
 * Init overloads needs to run before Start.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 附加属性结果界面
/// </summary>
public class JueXingResult : PageBase
{
    /// <summary>
    /// 主卷轴
    /// </summary>
    OneCardInfo _mainCard;
    /// <summary>
    /// 副卷轴
    /// </summary>
    OneCardInfo _viceCard;
    /// <summary>
    /// 是否使用了强化道具
    /// </summary>
    bool _isItemUsed;
    /// <summary>
    /// 主卡的攻击力
    /// </summary>
    float _mainCardAtt;
    /// <summary>
    /// 主卡防御力
    /// </summary>
    float _mainCardDef;
    /// <summary>
    /// 主卡Hp
    /// </summary>
    float _mainCardHp;
    /// <summary>
    /// 增加攻击力
    /// </summary>
    float _addAtt;
    /// <summary>
    /// 增加的防御力
    /// </summary>
    float _addDef;
    /// <summary>
    /// 增加的Hp
    /// </summary>
    float _addHp;
    /// <summary>
    /// Optional; when null, the end of the animation opens JueXingPage instead.
    /// </summary>
    System.Action _finishAct;


    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    /// <summary>
    /// This overload sets no stats and no finish action, so the display gets zero values and the
    /// end opens JueXingPage.
    /// </summary>
    public void Init(OneCardInfo mainCard, OneCardInfo viceCard,bool isItemUsed)
    {
        _mainCard = mainCard;
        _viceCard = viceCard;
        _isItemUsed = isItemUsed;
    }

    public void Init(OneCardInfo mainCard, OneCardInfo viceCard, System.Action finishAct, float att, float def, float hp, float addAttack, float addDefense, float addHP)
    {
        _mainCard = mainCard;
        _viceCard = viceCard;
        _finishAct = finishAct;
        _mainCardAtt = att;
        _mainCardDef = def;
        _mainCardHp = hp;
        _addAtt = addAttack;
        _addDef = addDefense;
        _addHp = addHP;
    }

    public override void Start()
    {
        JueXingMedia.Create(transform, _mainCard, _viceCard, _mainCardAtt, _mainCardDef, _mainCardHp, _addAtt, _addDef, _addHp);
        SEManager.playSE("qianhua_move");
        // Invoke looks methods up by name string, so renaming JingGuang or LiuXing breaks these
        // calls without a compile error.
        Invoke("JingGuang", 2.0f);
        Invoke("LiuXing", 1.5f);
    }

    void JingGuang()
    {
       SEManager.playSE("xunlianEffect");
       GameObject jingGuangObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -385), "WhitePar", false);

       GameObject blinkObj_01 = Instantiate(Resources.Load("fbx/guang", typeof(GameObject))) as GameObject;
       if (blinkObj_01 != null)
       {
           blinkObj_01.transform.parent = jingGuangObj.transform;
           blinkObj_01.transform.localPosition = new Vector3(0, 0, 0);
           blinkObj_01.transform.localScale = Vector3.one;
           blinkObj_01.transform.Rotate(new Vector3(0, 0, 0));

           // 换皮肤
           short SheetWidth = 0; //Sheet大小
           short SheetHeight = 0; //Sheet大小
           Renderer QiangHuaRenderer = blinkObj_01.GetComponent<Renderer>();
           // Replaces the loaded model's texture with one fetched through LPK_Manager; the sheet
           // size is returned through the ref arguments.
           QiangHuaRenderer.material.mainTexture = LPK_Manager.TryLoadExtTex("GainCardInfo/guang", ref SheetWidth, ref SheetHeight);
       }
    }

    void LiuXing()
    {
        GameObject liuXingObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -400), "WhitePar", false);
       
        GameObject blinkObj_01 = Instantiate(Resources.Load("fbx/liuxing", typeof(GameObject))) as GameObject;
        if (blinkObj_01 != null)
        {
            blinkObj_01.transform.parent = liuXingObj.transform;
            blinkObj_01.transform.localPosition = new Vector3(0, 0, 0);
            blinkObj_01.transform.localScale = Vector3.one;
            blinkObj_01.transform.Rotate(new Vector3(0, 0, 0));
        }
        // The closing blink starts here at 1.5 s, before the 2.0 s flash from JingGuang.
        EndAction();
    }

    void EndAction()
    {
        GameObject endObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -350), "Obj");
        ComUICtrl.CreateBlink(endObj, () =>
        {
            if (_finishAct != null)
            {
                _finishAct();
            }
            else
            {
                CreatePage<JueXingPage>();
            }
            
        }, -30f, -100);
    }
}
