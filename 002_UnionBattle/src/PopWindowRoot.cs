using UnityEngine;

/// <summary>
/// The layer above the pages that holds message boxes and pop-up tips.
/// </summary>
public class PopWindowRoot : MonoBehaviour
{
    static PopWindowRoot _instance;

    public static PopWindowRoot instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("PopWindowRoot");
                go.transform.localPosition = new Vector3(0, 0, -1000);
                _instance = go.AddComponent<PopWindowRoot>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// A message box; with a second button text that is not empty it asks OK/Cancel, otherwise it has one button.
    /// </summary>
    public GameObject MsgBox(string message, string txtOK = null, System.Action actionOK = null,
        string txtCancel = null, System.Action actionCancel = null)
    {
        if (string.IsNullOrEmpty(txtCancel))
        {
            return ComUICtrl.CreateDialogTip(gameObject, message, txtOK ?? MLString.QUE_DING, actionOK);
        }
        return ComUICtrl.CreateDialog(gameObject, message, txtOK, actionOK, txtCancel, actionCancel);
    }
}
