/// <summary>
/// The hero's stamina: how much it has and how much it can hold.
/// </summary>
public class HeroStamina
{
	public int Amount { get; set; }

	public int Capacity { get; set; }
}
