using UnityEngine;

/// <summary>
/// The recruit animation: the tier's gate (houseType 1 to 3) shakes, then a light in the
/// colour of the best grade drawn flashes. IsAnimPlaying turns false when it has run its time; a
/// full-screen cover takes the taps meanwhile.
/// </summary>
public class zhaomuanim : MonoBehaviour
{
    private const float GateTime = 1.2f;
    private const float LightTime = 1.0f;
    private float mTime;

    public bool IsAnimPlaying
    {
        get { return mTime < GateTime + LightTime; }
    }

    public static zhaomuanim Create(Transform parent, int houseType, int grade)
    {
        zhaomuanim anim = ComUICtrl.CreateComponent<zhaomuanim>(parent, new Vector3(0, 0, -100));
        anim.Init(houseType, grade);
        return anim;
    }

    private void Init(int houseType, int grade)
    {
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 1), 0.8f);
        Goblin gate = Goblin.CreateSimple(transform, new Vector3(0, 10, -1), "ZhaoMuUI/men_" + houseType);
        iTween.ShakePosition(gate.gameObject, new Vector3(1.5f, 1.5f, 0), GateTime);
        SEManager.playSE("huode");

        Goblin light = Goblin.CreateSimple(transform, new Vector3(0, 10, -2), "ZhaoMuUI/guang_" + grade);
        light.transform.localScale = new Vector3(0.2f, 0.2f, 1f);
        light.gameObject.SetActive(false);
        StartCoroutine(ShowLight(light));
    }

    private System.Collections.IEnumerator ShowLight(Goblin light)
    {
        yield return new WaitForSeconds(GateTime);
        light.gameObject.SetActive(true);
        light.SetFadeInTime(LightTime / 2);
        iTween.ScaleTo(light.gameObject, Vector3.one, LightTime / 2);
    }

    void Update()
    {
        mTime += Time.deltaTime;
    }
}
