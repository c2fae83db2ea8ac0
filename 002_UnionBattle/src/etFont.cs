/// <summary>
/// The game's text font: m_fontSize is its height in pixels (the text objects are Common/TextObj20).
/// </summary>
public class etFont
{
    public static float m_fontSize = 20f;
}
