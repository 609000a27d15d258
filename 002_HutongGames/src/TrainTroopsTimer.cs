/// <summary>
/// Troops being trained.
/// </summary>
public class TrainTroopsTimer : QueueTimer
{
}
