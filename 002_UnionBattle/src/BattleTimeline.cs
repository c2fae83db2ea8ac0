using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs a battle frame by frame: counts down queued commands and actions, keeps the objects they
/// create under ids, and plays the motions that update commands start.
/// </summary>
public class BattleTimeline
{
    class Motion
    {
        public BCUpdate Cmd;
        public int Frame;
        public Vector3 StartScale;
        public Color StartColor;
    }

    public GameObject Parent;

    private int lastObjectId = 0;
    private Dictionary<int, GameObject> objects = new Dictionary<int, GameObject>();
    private List<BattleCommand> commands = new List<BattleCommand>();
    private List<BattleAction> actions = new List<BattleAction>();
    private Dictionary<int, Motion> motions = new Dictionary<int, Motion>();

    public int NextObjectId()
    {
        return ++lastObjectId;
    }

    /// <summary>
    /// Registers an existing object under a new id, or gives back the id it already has.
    /// </summary>
    public int RegistObject(GameObject go)
    {
        foreach (KeyValuePair<int, GameObject> kvp in objects)
        {
            if (kvp.Value == go)
                return kvp.Key;
        }
        int id = NextObjectId();
        objects[id] = go;
        return id;
    }

    public void RegistObject(int objectId, GameObject go)
    {
        objects[objectId] = go;
    }

    public GameObject getObjectById(int objectId)
    {
        GameObject go;
        objects.TryGetValue(objectId, out go);
        return go;
    }

    public void DestroyObject(int objectId)
    {
        GameObject go;
        if (objects.TryGetValue(objectId, out go))
        {
            objects.Remove(objectId);
            motions.Remove(objectId);
            if (go != null)
                GameObject.Destroy(go);
        }
    }

    public void RegistCommand(BattleCommand cmd)
    {
        cmd.Timeline = this;
        commands.Add(cmd);
    }

    public void RegistAction(BattleAction action)
    {
        actions.Add(action);
    }

    /// <summary>
    /// Starts moving the object by the command's Position and Rotation over FrameNum frames,
    /// bringing its scale and colour to the command's values.
    /// </summary>
    public void RegistMotion(int objectId, BCUpdate cmd)
    {
        GameObject go = getObjectById(objectId);
        if (go == null)
            return;
        Motion m = new Motion();
        m.Cmd = cmd;
        m.StartScale = go.transform.localScale;
        m.StartColor = cmd.Color;
        MeshRenderer mr = go.GetComponentInChildren<MeshRenderer>();
        if (mr != null && mr.material != null)
            m.StartColor = mr.material.color;
        motions[objectId] = m;
    }

    /// <summary>
    /// Sends the card action (CardMove, CardStop, ...) to the object as a message.
    /// </summary>
    public void DoCardAction(int objectId, string actionName)
    {
        GameObject go = getObjectById(objectId);
        if (go != null)
            go.SendMessage(actionName);
    }

    public void Update()
    {
        List<BattleCommand> cmds = new List<BattleCommand>(commands);
        foreach (BattleCommand cmd in cmds)
        {
            cmd.StartFrame--;
            if (cmd.StartFrame < 0)
                cmd.Execute();
        }
        commands.RemoveAll(BattleCommand.CanRemove);

        List<BattleAction> acts = new List<BattleAction>(actions);
        foreach (BattleAction ba in acts)
            ba.Execute();
        actions.RemoveAll(BattleAction.CanRemove);

        List<int> done = new List<int>();
        foreach (KeyValuePair<int, Motion> kvp in motions)
        {
            GameObject go = getObjectById(kvp.Key);
            if (go == null || step(go, kvp.Value))
                done.Add(kvp.Key);
        }
        foreach (int id in done)
            motions.Remove(id);
    }

    private bool step(GameObject go, Motion m)
    {
        BCUpdate cmd = m.Cmd;
        int frames = Mathf.Max(1, cmd.FrameNum);
        m.Frame++;
        float t = (float)m.Frame / frames;
        go.transform.localPosition += cmd.Position / frames;
        go.transform.Rotate(cmd.Rotation / frames);
        if (cmd.Scale != Vector3.zero)
            go.transform.localScale = Vector3.Lerp(m.StartScale, cmd.Scale, t);
        Color c = Color.Lerp(m.StartColor, cmd.Color, t);
        foreach (MeshRenderer mr in go.GetComponentsInChildren<MeshRenderer>())
        {
            foreach (Material mtl in mr.materials)
                mtl.color = c;
        }
        return m.Frame >= frames;
    }
}
