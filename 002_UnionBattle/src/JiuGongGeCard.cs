/*
 * A card slot that shows the user's card for a slot index and can slide smoothly. setCardIndex
 * maps the slot to a card ID: slot 0 is the main card and the others are vice cards. It looks up
 * that card, or null when the slot is empty, and builds a silhouette view at 0.8 scale. moveTo
 * records a move that Update then drives. Timing uses Time.realtimeSinceStartup, so movement
 * ignores the game's time scale.
 */
using UnityEngine;
using System;

public class JiuGongGeCard : MyPanelBase {
    public OneCardInfo CardInfo;
    public int CardIndex;
    public int CardID;

    private MoveInfo moveInfo;

    public override void Start() {
        base.Start();
    }

    public void setCardIndex(int cardIndex) {
        this.CardIndex = cardIndex;
        this.CardID = getCardId(cardIndex);
        MyDebug.Log(string.Format("CardIndex: {0}, CardID: {1}", CardIndex, CardID));
        // For an empty slot CardInfo stays null, and the card view is still built and initialized
        // with null.
        if (CardID == OneCardInfo.NoCardID) {
            this.CardInfo = null;
            MyDebug.Log("NoCardID");
        } else {
            this.CardInfo = GameDataMng.UserInfo.cards[CardID];
            MyDebug.Log(CardInfo.Name);
        }
        CardCommon cardcomm = ComUICtrl.CreateComponent<CardCommon>(transform);
        cardcomm.IsSilhouette = true;
        cardcomm.Init(CardInfo);
        cardcomm.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
    }

    /// <summary>
    /// Index 0 reads mainCards[0]; index n reads viceCards[n - 1], so index 3 reads viceCards[2].
    /// </summary>
    static int getCardId(int cardIndex) {
        int cardId = 0;
        if (cardIndex == 0)
            cardId = GameDataMng.UserInfo.mainCards[0];
        else
            cardId = GameDataMng.UserInfo.viceCards[cardIndex - 1];
        return cardId;
    }

    /// <summary>
    /// Drops the current move and leaves the card wherever it is, possibly mid-path.
    /// </summary>
    internal void stopMove() {
        moveInfo = null;
    }

    public void moveTo(Vector3 moveDistance, float moveTime) {
        // An unfinished move first snaps to its own end. The new distance then counts from the old
        // target, not from the mid-flight position.
        if (moveInfo != null) {
            transform.localPosition = moveInfo.startPos + moveInfo.distance;
            moveInfo = null;
        }
        moveInfo = new MoveInfo {
            startPos = transform.localPosition,
            distance = moveDistance,
            startTime = Time.realtimeSinceStartup,
            allMoveTime = moveTime,
        };
    }

    protected override void Update() {
        base.Update();
        if (moveInfo != null) {
            float moveSumTime = Time.realtimeSinceStartup - moveInfo.startTime;
            // Once the time is up, the card snaps exactly to the target, so rounding in the eased
            // steps never leaves it off.
            if (moveSumTime > moveInfo.allMoveTime) {
                transform.localPosition = moveInfo.startPos + moveInfo.distance;
                moveInfo = null;
            } else {
                float progress = moveSumTime / moveInfo.allMoveTime;
                // Maps linear progress p in 0..1 to an ease-in-out curve: sin((p − 0.5)π) runs
                // from -1 to 1, and the next line rescales it to 0..1. For example, p = 0.25 gives
                // about 0.146 and p = 0.5 gives 0.5.
                progress = (float)Math.Sin((progress - 0.5) * System.Math.PI);
                progress = (progress + 1) * 0.5f;
                transform.localPosition = moveInfo.startPos + moveInfo.distance * progress;
            }
        }
    }

    class MoveInfo {
        public Vector3 startPos;
        public Vector3 distance;
        public float startTime;
        public float allMoveTime;
    }
}
