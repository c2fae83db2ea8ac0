// Stand-in for the Partytrack plug-in (sales tracking): a reported payment is only logged.
using UnityEngine;

public static class Partytrack
{
	public static void sendPayment(string itemName, int itemNum, string currency, double price)
	{
		Debug.Log("Partytrack payment " + itemName + " x" + itemNum + " " + price + " " + currency);
	}
}
