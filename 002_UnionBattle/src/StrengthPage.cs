/// <summary>
/// Base of the strengthening pages (training, tempering): the texts of the cost, the money at hand
/// and the chosen cards, and the experience the chosen cards give.
/// </summary>
public class StrengthPage : PageBase
{
    protected SpriteText xuYaoYinLiang;
    protected SpriteText dangQianYinLiang;
    protected SpriteText xuanZeWuJiang;
    protected double expOfCard;
}
