// The game server's address. Setting is the base URL, ending in "/", that the Player (--server) and
// the tests point at the local stand-in.
public class ServerURL
{
	public static string Setting = "http://127.0.0.1:8080/";

	public static ServerURL instance = new ServerURL();

	public string Url
	{
		get { return Setting; }
	}
}
