/// <summary>
/// The tab the reward page (LingJiangPage) opens on.
/// </summary>
public enum RewardType
{
    Nothing = 0,
    MeiRiRenWu,
    MysticalShopType,
    VIPWelfareType,
}
