// Stand-in for the ads service (UnityEngine.Advertisements), which cannot be had here: ready once
// initialized; an ad shown ends at once and reports Finished, or what a test told it to report.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }
		/// <summary>What the next ads report; only a test changes it.</summary>
		public static ShowResult NextResult = ShowResult.Finished;

		public static void Initialize(string game_id) { isInitialized = true; }
		public static bool IsReady(string placement_id = null) { return isInitialized; }
		public static void Show(string placement_id, ShowOptions options)
		{
			Console.WriteLine("ad shown: " + NextResult);
			if (options != null && options.resultCallback != null) options.resultCallback(NextResult);
		}
	}
}
