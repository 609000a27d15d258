using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs an action after a number of seconds, once or every time they pass, as a coroutine its owner starts.
/// </summary>
public class Timer
{
	private readonly float seconds;

	private readonly bool repeat;

	private readonly Action onElapsed;

	private bool stopped;

	public Timer(float seconds, bool repeat, Action onElapsed)
	{
		this.seconds = seconds;
		this.repeat = repeat;
		this.onElapsed = onElapsed;
	}

	public IEnumerator Start()
	{
		stopped = false;
		do
		{
			yield return new WaitForSeconds(seconds);
			if (stopped)
			{
				yield break;
			}
			onElapsed.Fire();
		}
		while (repeat);
	}

	public void Stop()
	{
		stopped = true;
	}
}
