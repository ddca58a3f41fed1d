// Stand-in for the Chartboost SDK: plain, it prints what it shows.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static CBLocation HomeScreen = new CBLocation();
	}

	public static class Chartboost
	{
		// The locations that hold a cached ad, one set per ad kind.
		private static HashSet<CBLocation> interstitials = new HashSet<CBLocation>();

		private static HashSet<CBLocation> rewardedVideos = new HashSet<CBLocation>();

		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		/// <summary>
		/// Caching is instant and never fails, while the real SDK fetches the ad over the network
		/// before hasInterstitial turns true.
		/// </summary>
		public static void cacheInterstitial(CBLocation location)
		{
			interstitials.Add(location);
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			rewardedVideos.Add(location);
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return interstitials.Contains(location);
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return rewardedVideos.Contains(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (interstitials.Remove(location))
			{
				Console.WriteLine("ad: chartboost interstitial");
			}
		}

		public static void showRewardedVideo(CBLocation location)
		{
			if (rewardedVideos.Remove(location))
			{
				Console.WriteLine("ad: chartboost rewarded video");
				Action<CBLocation, int> completed = didCompleteRewardedVideo;
				if (completed != null)
				{
					completed(location, 1);
				}
			}
		}
	}
}
