/// <summary>
/// A button that opens a modal view.
/// </summary>
public class UIModalButton : UIButton
{
}
