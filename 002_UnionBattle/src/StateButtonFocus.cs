/// <summary>
/// A state button that takes the focus when tapped: it turns HIGHLIGHT and the one that had the
/// focus before turns back to NORMAL.
/// </summary>
public class StateButtonFocus : StateButton
{
    private static StateButtonFocus sFocused;

    public new System.Action ButtonCallBack
    {
        get { return base.ButtonCallBack; }
        set
        {
            base.ButtonCallBack = () =>
            {
                if (sFocused != null && sFocused != this)
                {
                    sFocused.SetButtonState(BUTTON_STATE.NORMAL);
                }
                sFocused = this;
                SetButtonState(BUTTON_STATE.HIGHLIGHT);
                if (value != null)
                {
                    value();
                }
            };
        }
    }
}
