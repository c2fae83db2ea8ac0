/*
 * A clickable control that shows one cell of a Goblin and swaps that cell's texture to match its
 * NORMAL, OVER, ACTIVE or DISABLED state. OnInput turns pointer events into state changes through
 * SetControlState and then fires the click sound, buttonCallBack and changeDelegate. Update times
 * how long the button stays ACTIVE, both to raise LongPressCallback and to hold back the ordinary
 * click that ends a long press. UpdateCollider fits a trigger BoxCollider to the cell's rectangle,
 * and the Create helpers build the button as a child of its Goblin. goblin and cellId must be set
 * before any state change, since every state change reads that cell's frames.
 */
using UnityEngine;
using System;

/// <summary>
/// A push button control drawn from a goblin cell, with normal, over,
/// active and disabled image states
/// </summary>
public class GoblinButton : ControlBase
{
    /// <summary>
    /// The integer values double as frame ids: SetControlState looks for the anim frame whose
    /// FrameId equals the cast state, and the states array below lists the names in the same order.
    /// </summary>
    public enum CONTROL_STATE
    {
        NORMAL = 0,
        OVER = 1,
        ACTIVE = 2,
        DISABLED = 3
    };

    /// <summary>
    /// Supplies the cell images; SetControlState and UpdateCollider both index
    /// goblin.M_GBInfo.Cells with cellId.
    /// </summary>
    public Goblin goblin;
    public int cellId;

    protected CONTROL_STATE m_ctrlState;
	
	protected bool m_started = false;
	
    /// <summary>
    /// Raised once from Update when the button has stayed ACTIVE longer than LongPressTime; while
    /// it is set, it also suppresses the ordinary click that ends that press.
    /// </summary>
    public Action LongPressCallback;
    /// <summary>
    /// Seconds spent in ACTIVE, accumulated in Update and reset to zero as soon as the state leaves
    /// ACTIVE.
    /// </summary>
    float lpTimer = 0;

    /// <summary>
    /// When true, OnInput fires the callbacks for every input event that leaves the button ACTIVE
    /// (PRESS or DRAG) instead of only on whenToInvoke.
    /// </summary>
    public bool repeat;

    public CONTROL_STATE controlState
    {
        get { return m_ctrlState; }
    }

    /// <summary>
    /// Indicates if the button is enabled for input
    /// </summary>
    public override bool controlIsEnabled
    {
        // Enabling always resets to NORMAL, so an OVER or ACTIVE state is dropped; both branches
        // go through SetControlState, which needs goblin to be set.
        set
        {
            m_controlIsEnabled = value;
            if (!value)
            {
                SetControlState(CONTROL_STATE.DISABLED);
            }
            else
            {
                SetControlState(CONTROL_STATE.NORMAL);
            }
        }
        get
        {
            return m_controlIsEnabled;
        }
    }

    protected string[] states = { "Normal", "Over", "Active", "Disabled" };
    public override string[] States
    {
        get { return states; }
    }

    /// <summary>
    /// No EZ transitions are used, and the Transitions setter ignores its value; state visuals come
    /// only from the cell texture swap.
    /// </summary>
    public override EZTransitionList GetTransitions(int index)
    {
        return null;
    }

    public override EZTransitionList[] Transitions
    {
        get { return null; }
        set { }
    }

    private bool m_Visable = true;
    public bool Visable
    {
        // Acts only on a change. Hiding makes the cell fully transparent, disables input so the
        // DISABLED frame shows, and scales any label to zero; showing restores the white tint,
        // re-enables input in NORMAL and sets the label scale back to one.
        set
        {
            if (m_Visable != value)
            {
                m_Visable = value;
                if (m_Visable == true)
                {
                    goblin.SetCellColor(Color.white, cellId);
                    controlIsEnabled = true;
                    if (spriteText != null)
                    {
                        spriteText.transform.localScale = Vector3.one;
                    }
                }
                else
                {
                    goblin.SetCellColor(new Color(0, 0, 0, 0), cellId);
                    controlIsEnabled = false;
                    if (spriteText != null)
                    {
                        spriteText.transform.localScale = Vector3.zero;
                    }
                }
            }
        }
        get
        {
            return m_Visable;
        }
    }

    public Action ButtonCallBack
    {
        get { return buttonCallBack; }
        set { buttonCallBack = value; }
    }

    /// <summary>
    /// Measured in seconds, since Update adds Time.deltaTime; with the default of 1, a press held
    /// past one second counts as a long press.
    /// </summary>
    public float LongPressTime = 1;
	
	//new version allows control over when callback is invoked
	public POINTER_INFO.INPUT_EVENT whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
	
    /// <summary>
    /// Called when the pointer interacts with control
    /// </summary>
    /// <param name="ptr"></param>
    public override void OnInput(ref POINTER_INFO ptr)
    {
        // A disabled button still forwards the event to the base class, but it never changes state
        // or fires callbacks.
        if (deleted) return;

        if (!m_controlIsEnabled)
        {
            base.OnInput(ref ptr);
            return;
        }

        //The pointer delegate can interupt input
        if (inputDelegate != null)
            inputDelegate(ref ptr);

        // Checked again because inputDelegate may have disabled the control while handling the
        // pointer.
        if (!m_controlIsEnabled)
        {
            base.OnInput(ref ptr);
            return;
        }

        //Determines the control state and fires off transitions between states
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.MOVE:
                {
                    // The over sound plays only on entering OVER, not on every MOVE while the
                    // button is already over.
                    if (m_ctrlState != CONTROL_STATE.OVER)
                    {
                        SetControlState(CONTROL_STATE.OVER);

                        if (soundOnOver != null)
                        {
                            soundOnOver.PlayOneShot(soundOnOver.clip);
                        }
                    }
                    break;
                }
            case POINTER_INFO.INPUT_EVENT.PRESS:
            case POINTER_INFO.INPUT_EVENT.DRAG:
                {
                    SetControlState(CONTROL_STATE.ACTIVE);	
				
                    break;
                }
            // OVER is kept only if the pointer's hit still lands on this control's own collider; a
            // miss or a touchpad pointer ends in NORMAL.
            case POINTER_INFO.INPUT_EVENT.RELEASE:
            case POINTER_INFO.INPUT_EVENT.TAP:
                {
                    //if the pointer type is 'TOUCHPAD' don't change over state as there is no "MOVE" events from 
                    //joypad
                    if (ptr.type != POINTER_INFO.POINTER_TYPE.TOUCHPAD &&
                        ptr.hitInfo.collider == collider)
                        SetControlState(CONTROL_STATE.OVER);
                    else
                        SetControlState(CONTROL_STATE.NORMAL);
                    break;
                }
            case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
            case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
                {
                    SetControlState(CONTROL_STATE.NORMAL);
                    break;
                }
        }

        base.OnInput(ref ptr);

        //Invoke down here incase the callbacks destroys us
        if (!repeat)
        {			
			// In non-repeat mode only the configured event, TAP by default, goes on to fire
			// callbacks; a PRESS, MOVE or RELEASE returns here.
			if( ptr.evt != whenToInvoke  )
			{			
	            return;
			}
        }
        else
        {
            // In repeat mode the callbacks run on each event that left the state ACTIVE, whatever
            // whenToInvoke is.
            if (m_ctrlState != CONTROL_STATE.ACTIVE)
            {
                return;
            }
        }

        // Swallows the click that ends a long press. On that RELEASE or TAP the state has just
        // become OVER or NORMAL, but lpTimer is only reset by the next Update, so it still exceeds
        // LongPressTime here.
        if (LongPressCallback != null && lpTimer > LongPressTime)
            return;

        // In repeat mode the click sound plays only on whenToInvoke, not on each repeated call.
        if (ptr.evt == whenToInvoke )
        {
            if (soundOnClick != null)
            {
                soundOnClick.PlayOneShot(soundOnClick.clip);
            }
        }

        // buttonCallBack runs before changeDelegate; each one is skipped when null.
        if (buttonCallBack != null)
        {
            buttonCallBack();
        }

        if (changeDelegate != null)
            changeDelegate(this);
    }


    /// <summary>
    /// Invoked when created 
    /// </summary>
    public override void Start()
    {
		// Guards against a second run, because Start is public and can be called directly as well
		// as by Unity.
		if( m_started )
		{
			return;	
		}
		m_started = true;
        //Call base method
        base.Start();

        // A collider is added only at play time and only when none is attached, so an existing
        // collider is kept.
        if (Application.isPlaying && collider == null)
        {
            AddCollider();
        }
    }
    
    public override string Text
    {
        // Stores the text and creates a label child on the first non-empty value, then reads the
        // label's text back so the stored value matches what the label holds.
        set
        {
            this.text = value;

            // With no label yet, null or empty text and a missing UIManager both leave the control
            // without a label, though the text field has already been updated.
            if (spriteText == null)
            {
                if (text == null || text.Length == 0)
                {
                    return;
                }

                if (UIManager.instance == null)
                {
                    Debug.LogWarning("Warning: No UIManager exists in the scene. A UIManager with a default font is required"
                        + " to automatically add text to a control.");
                    return;
                }

                // The label comes from the Common/TextObj20 resource and is put on this control's
                // layer, one unit along negative local z with no rotation.
                GameObject o = (GameObject)GameObject.Instantiate(Resources.Load("Common/TextObj20"));
                o.layer = this.gameObject.layer;
                o.transform.parent = this.transform;
                o.transform.localPosition = Vector3.back;
                o.transform.localRotation = Quaternion.identity;
                o.name = "control_text";
                spriteText = o.GetComponent<SpriteText>();
                spriteText.characterSize = 3;
                spriteText.Anchor = SpriteText.Anchor_Pos.Middle_Center;
                spriteText.alignment = SpriteText.Alignment_Type.Center;
                spriteText.Text = text;
                spriteText.lineSpacing = 1.2f;
                spriteText.ignoreClipping = true;
                spriteText.Start();
            }

            this.spriteText.Text = text;
            this.text = spriteText.Text;

            // The collider is refitted only when the label counts toward its size.
            if (includeTextInAutoCollider)
            {
                UpdateCollider();
            }
        }

        get
        {
            return this.text;
        }
    }


    /// <summary>
    /// Sets the state of the control and shows the cell frame
    /// that belongs to that state
    /// </summary>
    /// <param name="s"></param>
    public void SetControlState(CONTROL_STATE s)
    {
        // The state is stored before the lookup. If no frame has a FrameId equal to the state's
        // value, index stays 0 and the first frame shows, so a cell whose only frame has id 0
        // looks the same in every state. AnimFrames must not be empty.
        m_ctrlState = s;
        GB_CELL_INFO ci = goblin.M_GBInfo.Cells[cellId];
        int index = 0;
        for (int i = 0; i < ci.AnimFrames.Length; i++)
        {
            if (ci.AnimFrames[i].FrameId == (int)s)
            {
                index = i;
                break;
            }
        }
        goblin.SetCellTexture(ci.AnimFrames[index].TexName, cellId, index, 0.5f);

    }

    public void Update()
    {
        // Time counts only while ACTIVE and stops once past LongPressTime, so LongPressCallback
        // fires once per press. With LongPressTime 1 and 0.3 s frames, the timer reads 0.3, 0.6,
        // 0.9 and 1.2, fires at 1.2 and then freezes.
        if (m_ctrlState == CONTROL_STATE.ACTIVE)
        {
            if (lpTimer > LongPressTime)
                return;

            lpTimer += Time.deltaTime;
            if (lpTimer > LongPressTime && LongPressCallback != null)
            {
                LongPressCallback();
            }
        }
        else
        {
            // Any other state clears the timer, which re-arms the long press for the next press.
            lpTimer = 0;
        }
    }

    /// <summary>
    /// Updates the collider size based on the size of the
    /// sprite
    /// </summary>
    public override void UpdateCollider()
    {
        // Only a BoxCollider is fitted; with no goblin, or with another collider type, nothing
        // changes.
        if (goblin == null) return;
        if (collider is BoxCollider)
        {
            BoxCollider collider = (BoxCollider)this.collider;

            GB_CELL_INFO ci = goblin.M_GBInfo.Cells[cellId];
            Matrix4x4 gbToWorld = goblin.transform.localToWorldMatrix;
            Matrix4x4 worldToMine = transform.worldToLocalMatrix;

            // Each corner of the cell's SizeRect is scaled by a constant, moved from goblin space
            // to world space and then into this object's space, and doubled.
            Vector3 min = worldToMine.MultiplyPoint3x4(gbToWorld.MultiplyPoint3x4(new Vector3(ci.SizeRect.xMin * 0.20833333f,
                ci.SizeRect.yMin * 0.20833333f))) * 2.0f;
            
            Vector3 max = worldToMine.MultiplyPoint3x4(gbToWorld.MultiplyPoint3x4(new Vector3(ci.SizeRect.xMax * 0.20833333f,
                ci.SizeRect.yMax * 0.20833333f))) * 2.0f;
			// The doubling and the later halving cancel out: a size set to the extents equals the
			// full span, and center times 0.5 is the midpoint. A SizeRect from (-48,-24) to
			// (48,24) under identity transforms gives corners (-10,-5) and (10,5), which double to
			// (-20,-10) and (20,10), so size becomes (20,10) and center 0.
			Bounds b = new Bounds(min, Vector3.zero);
            b.Encapsulate(max);
            
            collider.size  = b.extents;
            collider.center =  b.center * 0.5f;

            collider.isTrigger = true;
        }
    }

    /// <summary>
    /// Builds a new Goblin from info under parent at pos, then wraps it with the overload below.
    /// </summary>
    public static GoblinButton Create(Transform parent, Vector3 pos, GB_Goblin_Info info, System.Action btnCB = null, int CellId = 0, string dbgName = null)
    {
        Goblin gb = Goblin.Create(parent, dbgName, pos, info);
        return (Create(gb, btnCB, CellId));
    }

    public static GoblinButton Create(Goblin gb, System.Action btnCB = null, int CellId = 0)
    {
        // The button sits on a child of the goblin with an identity local transform, so in
        // UpdateCollider the goblin-to-world and world-to-button matrices cancel out.
        GameObject go = new GameObject("GoblinBtn");
        go.transform.parent = gb.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = Quaternion.identity;
        GoblinButton btn = go.AddComponent<GoblinButton>();
        btn.goblin = gb;
        btn.cellId = CellId;
        btn.buttonCallBack = btnCB;
        // The collider is fitted once cellId is set, because its size comes from that cell's
        // rectangle.
        btn.UpdateCollider();
        return btn;
    }

    /// <summary>
    /// Adds sounds to the control when the user presses the button
    /// and when the user hovers over the button
    /// </summary>
    public AudioSource soundOnOver;
    public AudioSource soundOnClick;
	
	// the action invoked when button is triggered.
	public Action buttonCallBack;
}
