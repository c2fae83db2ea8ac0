/// <summary>
/// Base of the strengthening pages (training, tempering).
/// </summary>
public class StrengthPage : PageBase
{
}
