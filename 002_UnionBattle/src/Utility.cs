using System;
using UnityEngine;

public class Utility
{
	// Opens the device's mail app with a new mail to the address.
	public static void SendMail(string address, string subject)
	{
		Application.OpenURL("mailto:" + address + "?subject=" + Uri.EscapeDataString(subject));
	}
}
