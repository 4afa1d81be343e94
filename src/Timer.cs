using UnityEngine;

/// <summary>
/// Toggle is true once a started timer's duration has passed on game time.
/// </summary>
public class Timer
{
	float duration;
	float startTime;
	bool isRunning;

	public void SetTimeDuration(float duration)
	{
		this.duration = duration;
	}

	public void StartTimer()
	{
		startTime = Time.time;
		isRunning = true;
	}

	public void Stop()
	{
		isRunning = false;
	}

	public bool Toggle()
	{
		return isRunning && Time.time - startTime >= duration;
	}
}
