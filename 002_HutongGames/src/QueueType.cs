/// <summary>
/// The kind of a player's queue.
/// </summary>
public enum QueueType
{
}
