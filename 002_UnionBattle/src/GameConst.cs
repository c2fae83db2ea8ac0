/// <summary>
/// Z depths of UI layers; a higher layer has a lower z and sits nearer the camera.
/// </summary>
public static class GameConst
{
    public const float UI_0 = 0f;
    public const float UI_2 = -2f;
    public const float UI_4 = -4f;
}
