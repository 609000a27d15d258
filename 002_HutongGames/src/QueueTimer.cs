/// <summary>
/// A timed job in one of the player's queues.
/// </summary>
public abstract class QueueTimer
{
}
