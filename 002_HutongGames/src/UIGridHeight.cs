/// <summary>
/// A grid of fixed-height rows, whose owners size their blocks by its row count and cell height.
/// </summary>
public class UIGridHeight : UIGrid
{
}
