/// <summary>
/// Index tables. MainZhuYeBar gives the slot of each button in MainMenuMeths.zhuYeBtnArr.
/// </summary>
public class SortTable
{
    public static class MainZhuYeBar
    {
        public const int ZhenRong = 1;
        public const int RenWu = 2;
        public const int ZhaoMu = 5;
    }
}
