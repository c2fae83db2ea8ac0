/*
 * Spins a four-slot wheel to a fixed stop and then runs a caller-supplied action once. The caller
 * sets RewardCardId, RewardNum, FakeCardId and EndAct right after creating the component; Awake
 * has already run with placeholder values, and Start, which runs later, builds the slots from the
 * caller's values. Update eases the spin after a short delay, then LateUpdate waits half a second
 * more and fires EndAct.
 */
using System;
using UnityEngine;

internal class DestinyTurnTable : MonoBehaviour
{
    /// <summary>
    /// The interpolator is fetched from this value once in Awake, so changing type afterwards has
    /// no effect.
    /// </summary>
    public EZAnimation.EASING_TYPE type = (EZAnimation.EASING_TYPE)39;

    private float scrollTime = 2;
    #region UI

    private const string mainPath = "Union/Mission/";

    private Goblin pointer;
    private Goblin table;

    #endregion

    #region para

    /// <summary>
    /// One stop for each of the four slots, 90 degrees apart.
    /// </summary>
    private float[] snapAngle = {0, 90, 180, 270};
    private float delay = 0.5f;

    public int RewardCardId;
    public int RewardNum;
    public int FakeCardId;
    public int EndArea = 1;
    public Action EndAct;

    /// <summary>
    /// Slot offsets at radius 26, in this order: top, right, bottom, left.
    /// </summary>
    private Vector3[] pos =
    {
        new Vector3(0, 26, -1f),
        new Vector3(26, 0, -1f),
        new Vector3(0, -26, -1f),
        new Vector3(-26, 0, -1f),
    };

    private Vector3[] numPos =
    {
        new Vector3(27, 0, -1f),
        new Vector3(29, 0, -1f),
        new Vector3(27, 0, -1f),
        new Vector3(29, 0, -1f),
    };

    #endregion

    #region variable

    private float snapOffset;
    private EZAnimation.Interpolator interpolator;
    private bool m_scroll;
    private bool m_PreEnd;
    private float endDelay;
    private bool m_ReadyFireEndAct = true;
    private float autoTime;
    private float autoAngle;
    private float lastAngle;
    public float scrollAngle;

    #endregion

    /// <summary>
    /// C# % can return a negative number, so the index is wrapped into 0..3 and then four full
    /// turns (1440) are added. For example, index 3 or index -1 both give 270 + 1440 = 1710.
    /// </summary>
    private float getAngle(int index)
    {
        if ((index = index%snapAngle.Length) < 0)
        {
            index += snapAngle.Length;
        }
        return snapAngle[index] + 360 * 5 - 360;
    }

    private void Awake()
    {
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.5f);
        table = Goblin.CreateSimple(transform, Vector3.back, "Union/Mission/zhuanpan");
        pointer = Goblin.CreateSimple(transform, new Vector3(0, -9.138324f, -3), "Union/Mission/zhizhen", null, GBE_Anchor.LowerCenter);
        interpolator = EZAnimation.GetInterpolator(type);

        // Placeholders only; the creator overwrites these before Start runs.
        RewardNum = 2;
        RewardCardId = 5000;
        FakeCardId = 5001;
    }

    private void Start()
    {
        GameObject obj = ComUICtrl.CreateObj(table.gameObject, Vector3.zero, "Root", false);

        int thisIndex = 0;
        int rewardIndex = 0;

        reward(obj, RewardNum);
        // The root turns by -270 and the wheel later spins by getAngle(3) = 1710. The net turn for
        // slot 0 is 1440, a whole number of turns, so the reward slot ends where it started, at
        // the top.
        obj.transform.Rotate(0f, 0.0f, -90 * (3 - thisIndex));

        rewardIndex += 3 - thisIndex;
        scrollAngle = getAngle(rewardIndex);
        m_scroll = true;
    }

    private void Update()
    {
        if (m_scroll)
        {
            // The first 0.5 seconds only count down this delay before the spin starts.
            if ((delay -= Time.deltaTime) > 0)
            {
                return;
            }
            // autoTime is clamped to scrollTime (2 seconds). The interpolator returns an absolute
            // angle, but Rotate is relative, so only the change since lastAngle is applied.
            autoTime += Time.deltaTime;
            if (autoTime >= scrollTime)
            {
                m_scroll = false;
                autoTime = scrollTime;
            }
            autoAngle = interpolator(autoTime, 0, scrollAngle, scrollTime);
            ScrollToAngle(autoAngle - lastAngle);
            lastAngle = autoAngle;

            if (!m_scroll)
            {
                m_PreEnd = true;
            }
        }
    }

    private void LateUpdate()
    {
        if (m_PreEnd)
        {
            endDelay += Time.deltaTime;
            // m_ReadyFireEndAct makes EndAct fire only once. While EndAct is null, this keeps
            // checking every frame.
            if (endDelay > 0.5f && EndAct != null && m_ReadyFireEndAct)
            {
                EndAct();
                m_ReadyFireEndAct = false;
                m_PreEnd = false;
            }
        }
    }

    private void ScrollToAngle(float angle)
    {
        table.transform.Rotate(0f, 0f, angle);
    }

    /// <summary>
    /// Slots 0 and 2 show RewardCardId and slots 1 and 3 show FakeCardId. Slots 0 and 1 show
    /// tigerNum; slots 2 and 3 show 1 when tigerNum is above 1, or else tigerNum + 1. For example,
    /// tigerNum 2 gives 2, 2, 1, 1 and tigerNum 1 gives 1, 1, 2, 2.
    /// </summary>
    private void reward(GameObject parent, int tigerNum)
    {
        int id = 0;
        int tempNum = 0;
        for (int i = 0; i < 4; i++)
        {
            GameObject go = null;
            if (i == 0)
            {
                id = RewardCardId;
                tempNum = tigerNum;
            }
            else if (i == 1)
            {
                id = FakeCardId;
                tempNum = tigerNum;
            }
            else if (i == 2)
            {
                id = RewardCardId;
                tempNum = tigerNum > 1 ? 1 : tigerNum + 1;
            }
            else if (i == 3)
            {
                id = FakeCardId;
                tempNum = tigerNum > 1 ? 1 : tigerNum + 1;
            }

            CardBig card = ComUICtrl.CreateComponent<CardBig>(parent.transform, pos[i]);
            card.Init(GameInfoHelp.GetOneCardInfo(id), true, false, false);
            card.transform.localScale = new Vector3(0.5634874f, 0.5634874f, 1f);

            // The count is appended to the image path, so each count needs a matching sprite.
            Goblin.CreateSimple(card.transform, numPos[i], "ImageNum/CardSkillUpdateNum/" + tempNum);
            go = card.gameObject;
            // Turns each card by -90 degrees per slot so its bottom faces the wheel's centre.
            go.transform.Rotate(0, 0, -90*i);
        }
    }
}
