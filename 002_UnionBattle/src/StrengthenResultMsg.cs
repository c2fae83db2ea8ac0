/// <summary>
/// The server's answer to a training (strengthen) request.
/// </summary>
public class StrengthenResultMsg
{
    public string result;
}
