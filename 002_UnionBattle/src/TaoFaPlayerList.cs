/// <summary>
/// Reply of the personal battle (punitive expedition) player list, handed whole to GeRenZhanPage.
/// </summary>
public class TaoFaPlayerList
{
}
