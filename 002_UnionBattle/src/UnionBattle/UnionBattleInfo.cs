using System.Collections.Generic;
using UnityEngine;

namespace UnionBattle
{
    /// <summary>
    /// Per-battle state of the alliance against its current opponent, filled from server JSON.
    /// </summary>
    public class UnionBattleInfo
    {
        public int MyVictoryPoint; // 自己联盟的积分
        public int EnemyID; // 对手联盟id
        public int EnemyVictoryPoint; //对手联盟的积分
        public int countdown; // 倒计时
        public int Addition; // 士气
        public int HudunNum; // 护盾次数
        public int Round; // 当前轮数
        public int MaxRound; // 总轮数
        public int MyMinusPoint; // 降低作战点
        public int EnemyMinusPoint; // 对手联盟降低作战力的值
        public int EnemyResistTimes; // 对手加血次数
        public int MyResistTimes; // 自己加血次数
        public int BombCd; // 炸弹倒计时
        public string stage; // 当前阶段
        public string lastResult; // 上次是否被征服
        public string MyUnionName = string.Empty; // 自己联盟的名称
        public string EnemyUnionName = string.Empty; // 敌方联盟的名称
        /// <summary>
        /// Battle log text keyed by int.
        /// </summary>
        public Dictionary<int, string> Messages = new Dictionary<int, string>(); // 对战过程
        public BuffInfo SingleBuff = new BuffInfo(); // 对战buff
        public BuffInfo GroupBuff = new BuffInfo(); // 组队buff
        public MemberInfo TopOne = new MemberInfo(); //击杀最多boss的玩家
        public MemberInfo MyUnionTopOne = new MemberInfo(); // 本联盟击杀最多Boss的玩家
        public string msgType; // 返回消息类型
        /// <summary>
        /// Only 0 and 1 are described; any other value has no stated meaning.
        /// </summary>
        public int WarType; // 是否为特殊战役 0:正常战斗 1:贪狼战役
    }
}
