using System;
using System.Text;

// Transport encoding of the request form's fields: Base64 of the UTF-8 text.
public class GameEncrypt
{
	public static string encrypt(string text)
	{
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
	}
}
