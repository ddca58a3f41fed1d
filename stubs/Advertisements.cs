// Stand-in for the Unity Ads SDK: plain, it prints what it shows.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		private static bool initialized;

		public static bool isSupported
		{
			get
			{
				return Application.platform == RuntimePlatform.Android
					|| Application.platform == RuntimePlatform.IPhonePlayer;
			}
		}

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static bool IsReady(string placementId)
		{
			return initialized;
		}

		public static void Show()
		{
			if (initialized)
			{
				Console.WriteLine("ad: unity video");
			}
		}

		public static void Show(string placementId, ShowOptions options)
		{
			if (!initialized)
			{
				return;
			}
			Console.WriteLine("ad: unity " + placementId);
			// Reports Finished at once; the real SDK reports once the video ends, possibly as
			// Skipped or Failed.
			if (options != null && options.resultCallback != null)
			{
				options.resultCallback(ShowResult.Finished);
			}
		}
	}
}
