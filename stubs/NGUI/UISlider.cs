// Stand-in for NGUI's UISlider: a progress bar the player drags; value, thumb and onChange come from UIProgressBar.
public class UISlider : UIProgressBar
{
}
