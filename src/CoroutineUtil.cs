/*
 * Coroutine helpers that time themselves with Time.realtimeSinceStartup, so they run unaffected by
 * Time.timeScale, checking once per frame.
 */
using System;
using System.Collections;
using UnityEngine;

public static class CoroutineUtil
{
	public delegate void CorutineFunc();

	public static IEnumerator WaitForRealSeconds(float time, CorutineFunc Func)
	{
		float start = Time.realtimeSinceStartup;
		while (Time.realtimeSinceStartup < start + time)
		{
			yield return null;
		}
		if (Func != null)
		{
			Func();
		}
	}

	public static IEnumerator UpdateForRealSeconds(float duration, float step, CorutineFunc on_step, CorutineFunc on_finished)
	{
		float start = Time.realtimeSinceStartup;
		float checked_time = Time.realtimeSinceStartup;
		while (Time.realtimeSinceStartup < start + duration)
		{
			// Checked once per frame, so on_step fires at most once a frame; with step zero it
			// fires every frame.
			if (Time.realtimeSinceStartup - checked_time >= step)
			{
				checked_time = Time.realtimeSinceStartup;
				if (on_step != null)
				{
					on_step();
				}
			}
			yield return null;
		}
		// With a non-positive duration the loop is skipped, so this runs on the first step.
		if (on_finished != null)
		{
			on_finished();
		}
	}
}
