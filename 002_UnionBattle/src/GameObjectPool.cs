using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Makes copies of one prefab. The pool starts with the given number of copies and makes a new one
/// whenever it runs out.
/// </summary>
public class GameObjectPool
{
    private GameObject mPrefab;
    private Stack<GameObject> mFree = new Stack<GameObject>();

    public GameObjectPool(GameObject prefab, int count)
    {
        mPrefab = prefab;
        for (int i = 0; i < count; ++i)
        {
            mFree.Push(GameObject.Instantiate(mPrefab) as GameObject);
        }
    }

    public GameObject GetOneObject()
    {
        // Copies handed out are never given back, so a copy is taken only once.
        while (mFree.Count > 0)
        {
            GameObject obj = mFree.Pop();
            if (obj != null)
            {
                return obj;
            }
        }
        return GameObject.Instantiate(mPrefab) as GameObject;
    }
}
