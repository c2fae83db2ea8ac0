/*
 * Keeps a static count of live instances: Awake raises it, and OnDestroy asserts it is positive
 * and lowers it.
 */
using UnityEngine;

public class BlockWebResult : MonoBehaviour 
{
    public static int BlockWebResultCnt = 0;
    // Use this for initialization

    void Awake()
    {
        BlockWebResultCnt++;
    }
	
    public virtual void OnDestroy()
    {
        MyDebug.Assert(BlockWebResultCnt > 0);
        BlockWebResultCnt--;
    }

}
