/// <summary>
/// Reply of the guild chat request, handed to UnionLiaoTianPage.
/// </summary>
public class ChatUnionContext
{
}
