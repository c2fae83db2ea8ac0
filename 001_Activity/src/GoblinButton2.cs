/*
 * The same goblin-cell button built on UIButton. It keeps its own copy of the state, overrides
 * SetControlState to show the cell frame whose FrameId matches the state, and overrides
 * UpdateCollider to fit a trigger BoxCollider to the cell rectangle. OnInput is not overridden
 * here, and the Create helpers place the button on a child of its Goblin.
 */
using UnityEngine;
using System;

public class GoblinButton2 : UIButton
{
    public Goblin goblin;
    public int cellId;

    /// <summary>
    /// controlState reads this field, which only SetControlState in this class writes.
    /// </summary>
    protected UIButton.CONTROL_STATE m_ctrlState;

    public UIButton.CONTROL_STATE controlState
    {
        get { return m_ctrlState; }
    }

    /// <summary>
    /// Enabling resets the button to NORMAL and disabling shows DISABLED, both through the override
    /// below, so goblin must already be set.
    /// </summary>
    public override bool controlIsEnabled
    {
        set
        {
            m_controlIsEnabled = value;
            if (!value)
            {
                SetControlState(UIButton.CONTROL_STATE.DISABLED);
            }
            else
            {
                SetControlState(UIButton.CONTROL_STATE.NORMAL);
            }
        }
        get
        {
            return m_controlIsEnabled;
        }
    }

    protected string[] states = { "Normal", "Over", "Active", "Disabled" };
    public string[] States
    {
        get { return states; }
    }

    public override EZTransitionList GetTransitions(int index)
    {
        return null;
    }

    public override EZTransitionList[] Transitions
    {
        get { return null; }
        set { }
    }

    /// <summary>
    /// Like GoblinButton, the state is stored in m_ctrlState, so controlState here reports the
    /// current state.
    /// </summary>
    public override void SetControlState(UIButton.CONTROL_STATE s)
    {
        // The frame lookup falls back to the first frame when no FrameId matches the state's
        // integer value.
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

    public override void UpdateCollider()
    {
        if (goblin == null) return;
        if (collider is BoxCollider)
        {
            BoxCollider collider = (BoxCollider)this.collider;

            GB_CELL_INFO ci = goblin.M_GBInfo.Cells[cellId];
            Matrix4x4 gbToWorld = goblin.transform.localToWorldMatrix;
            Matrix4x4 worldToMine = transform.worldToLocalMatrix;

            // The same fit as in GoblinButton: corners go from goblin space to world to local
            // space and are doubled, then the size is taken from the extents and the center is
            // halved, which yields the exact span and midpoint.
            Vector3 min = worldToMine.MultiplyPoint3x4(gbToWorld.MultiplyPoint3x4(new Vector3(ci.SizeRect.xMin * 0.20833333f,
                ci.SizeRect.yMin * 0.20833333f))) * 2.0f;

            Vector3 max = worldToMine.MultiplyPoint3x4(gbToWorld.MultiplyPoint3x4(new Vector3(ci.SizeRect.xMax * 0.20833333f,
                ci.SizeRect.yMax * 0.20833333f))) * 2.0f;
            Bounds b = new Bounds(min, Vector3.zero);
            b.Encapsulate(max);

            collider.size = b.extents;
            collider.center = b.center * 0.5f;

            collider.isTrigger = true;
        }
    }

    public static GoblinButton2 Create(Transform parent, Vector3 pos, GB_Goblin_Info info, System.Action btnCB = null, int CellId = 0, string dbgName = null)
    {
        Goblin gb = Goblin.Create(parent, dbgName, pos, info);
        return (Create(gb, btnCB, CellId));
    }

    /// <summary>
    /// Unlike GoblinButton.Create, this overload sets the callback through the ButtonCallBack
    /// property and does not fit the collider itself.
    /// </summary>
    public static GoblinButton2 Create(Goblin gb, System.Action btnCB = null, int CellId = 0)
    {
        GameObject go = new GameObject("GoblinBtn2");
        GoblinButton2 btn = go.AddComponent<GoblinButton2>();
        go.transform.parent = gb.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = Quaternion.identity;
        btn.goblin = gb;
        btn.cellId = CellId;
        btn.ButtonCallBack = btnCB;
        return btn;
    }
}
