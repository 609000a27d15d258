using SimpleJson;

/// <summary>
/// A running job of the city's queues (building, training, research, upgrades), read from the
/// server: the time left until it finishes ("finishAt", Unix milliseconds) on the game
/// clock.
/// </summary>
public abstract class QueueTimer
{
	protected QueueTimer(JSONNode json)
	{
		TimeLeft = Utils.GetRemainingTime(ConvertJson.ToInt64(json.GetValue("finishAt")));
	}

	public float TimeLeft { get; set; }

	public virtual string Description { get; protected set; }

	/// <summary>
	/// The queue's name as the server knows it.
	/// </summary>
	public abstract string GetStringType();

	public abstract bool isHelpRequested();

	/// <summary>
	/// Records the player's help request for this job in the metrics.
	/// </summary>
	public abstract void Log();
}
