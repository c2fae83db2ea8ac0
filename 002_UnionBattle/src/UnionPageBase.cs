/*
 * Base for the union panels: it sets the shared background, calls OnPageEnable after the base
 * Start, and gives the defaults UnionPage reads (both corner buttons shown, compact header).
 */
using UnityEngine;

public abstract class UnionPageBase : PageBase
{
    protected const string mainPath = "Union/";

    public override int BG_Top_Y { get { return MAIN_TOP; } }
    public override string BG_Name { get { return mainPath + "bg"; } }

    public override void Start()
    {
        base.Start();
        OnPageEnable();
    }

    public virtual bool IsBackBtnActive { get { return true; } }
    public virtual bool IsHelpBtnActive { get { return true; } }
    public virtual string HelpStr { get { return string.Empty; } }
    public virtual void BackCallback() { }
    /// <summary>
    /// A dialog appears only when a subclass overrides HelpStr with a non-empty text.
    /// </summary>
    public virtual void HelpCallback() 
    {
        if (!string.IsNullOrEmpty(HelpStr))
            ComUICtrl.CreateDialogTip(gameObject, HelpStr);
    }

    public virtual bool isTopAll()
    {
        return false;
    }
}
