/*
 * Flashes a white overlay. Start builds a white sprite at the main camera's position and sets it
 * to orgColorA opacity. It then fades the sprite to transparent over runTime after delayTime, and
 * DestroyObj removes this object if isDestroy is set. SetData or SetTime must run before Start for
 * their values to take effect.
 */
using UnityEngine;

/// <summary>
/// 屏幕闪白的狗蛋 主场景切换时会出现 
/// </summary>
public class ScreenWhiteEffect : MonoBehaviour 
{
    private GameObject parentObj;
    private Vector3? pos = null;
    private float runTime = 0.3f;
    private float width = 300f;
    private float height = 300f;
    private float delayTime = 0f;
    private bool isDestroy = true;
    private float orgColorA = 0.5f;

    void Start()
    {
        if (parentObj == null)
        {
            parentObj = this.gameObject;
        }
        if (null == pos)
            pos = Camera.mainCamera.transform.position;
        AsyncTextureSprite bg1 = ComUICtrl.CreateAsyncTextureSprite(parentObj, Camera.mainCamera.transform.position + new Vector3(0, 0, 1), "MainPageInfo/White_BG");
        // width and height are applied as the sprite's scale, 300 by default.
        bg1.transform.localScale = new Vector3(width, height, 1);
        bg1.setColor(new Color(1, 1, 1, orgColorA), 0);
        // A fully transparent image button of the same size is laid over the flash.
        ImageButton iBg = ComUICtrl.CreateImageButton(parentObj, Camera.mainCamera.transform.position + new Vector3(0, 0, 1), "MainPageInfo/White_BG",null,"");
        iBg.transform.localScale = new Vector3(width, height, 1);
        iBg.setColor(new Vector4(0,0,0,0));
        iTween.ColorTo(bg1.gameObject, iTween.Hash("a", 0, "time", runTime, "EaseType", "easeInOutSine", "onComplete", "DestroyObj", "onCompleteTarget", this.gameObject, "delay", delayTime));
    }

    void DestroyObj()
    {
        // With isDestroy false the object and both sprites remain after the fade.
        if (isDestroy)
        {
            Destroy(this.gameObject);
        }
    }

    public void SetTime(float runTime)
    {
        this.runTime = runTime;
    }

    public void SetData(GameObject parentObj,float runTime,float width,float height,Vector3 pos,bool isDestroy,float delayTime,float orgColorA = 0.5f)
    {
        this.parentObj = parentObj;
        this.runTime = runTime;
        this.width = width;
        this.height = height;
        this.pos = pos;
        this.isDestroy = isDestroy;
        this.delayTime = delayTime;
        this.orgColorA = orgColorA;
    }


    
}
