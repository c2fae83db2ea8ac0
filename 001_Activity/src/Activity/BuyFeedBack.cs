/*
 * Holds a purchase rebate as a buy amount paired with a give amount.
 */
namespace Activity
{
	// 购买返还
	public class BuyFeedBack
	{
		public int buy;
		public int give;
	}
}
