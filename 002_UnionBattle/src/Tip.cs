using UnityEngine;

/// <summary>
/// A short message that shows for some seconds and then goes away.
/// </summary>
public class Tip : MyPanelBase
{
    SpriteText text;

    public void SetData(string tip, float seconds = 2.5f)
    {
        if (text == null)
        {
            text = ComUICtrl.CreatText(gameObject, Vector3.zero, "Tip", tip, Color.white);
        }
        else
        {
            text.Text = tip;
        }
        CancelInvoke("DestroySelf");
        Invoke("DestroySelf", seconds);
    }
}
