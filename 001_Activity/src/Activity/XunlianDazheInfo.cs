/*
 * Holds one discount value with two separate start and end time pairs.
 */
namespace Activity
{
	/// <summary>
	/// 训练打折配置
	/// </summary>
	public class XunlianDazheInfo
	{
		public double Discount = 0;
		public int StartTime1 = 0;
		public int EndTime1 = 0;
		public int StartTime2 = 0;
		public int EndTime2 = 0;
	}
}
