namespace UnionBattle
{
    /// <summary>
    /// 公会战报名页面返回的信息
    /// </summary>
    public class SignUpInfo
    {
        /// <summary>
        /// Whether the guild has signed up.
        /// </summary>
        public bool IsApply;//是否报名
        public string LastResult;//胜负记录
        public BattleStage Stage;//当前阶段
        public string OpponentName;//对手名字
        public SignUpInfo()
        {

        }
    }
}
