/// <summary>
/// Text size presets; ComUICtrl.getFontSize turns one into a text scale.
/// </summary>
public enum FontSize
{
    None,
    SML,
    BETWEEN,
    MID,
    BIG,
    SHI,
    PETTY,
    BTN,
    TITLE,
    ENBIG,
    ENMIDTOONE,
}
