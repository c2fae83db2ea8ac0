/*
 * Holds a union id, user name, destroy points and a time value; GetTimeStr formats the time
 * through ChangeTimeForm.SetTimeInfo.
 */
using UnityEngine;

namespace UnionBattle
{
    public class BombInfo
    {
        public int UnionId;
        public string UserName;
        public int DestroyPoint;
        public int Time;

        public BombInfo() { }

        public string GetTimeStr() { return ChangeTimeForm.SetTimeInfo(Time); }
    }
}
