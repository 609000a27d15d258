/// <summary>
/// An alliance rally that the Hall of War counts.
/// </summary>
public class Rally
{
}
