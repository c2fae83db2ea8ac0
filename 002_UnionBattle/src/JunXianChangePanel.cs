using UnityEngine;

/// <summary>
/// The military-rank mark after a PvP result: rank up, down or kept; it shows for a moment and goes.
/// </summary>
public class JunXianChangePanel : MyPanelBase
{
    public enum ChangeType
    {
        UP,
        DOWN,
        STABLE,
    }

    public ChangeType PanelType;

    public override void Start()
    {
        base.Start();
        Goblin.CreateSimple(transform, Vector3.zero, "JunXian/" + PanelType.ToString().ToLower());
        Invoke("DestroySelf", 2f);
    }
}
