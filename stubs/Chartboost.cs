// Stand-in for the Chartboost SDK: plain, it prints what it shows.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		private static CBLocation homeScreen;

		internal string name;

		private CBLocation(string name)
		{
			this.name = name;
		}

		public static CBLocation HomeScreen
		{
			get
			{
				if (homeScreen == null)
				{
					homeScreen = new CBLocation("Home Screen");
				}
				return homeScreen;
			}
		}
	}

	public static class Chartboost
	{
		// Names of the locations that hold a cached ad, one set per ad kind.
		private static HashSet<string> interstitials;
		private static HashSet<string> rewardedVideos;

		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		public static void cacheInterstitial(CBLocation location)
		{
			Cached(ref interstitials).Add(location.name);
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			Cached(ref rewardedVideos).Add(location.name);
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return Cached(ref interstitials).Contains(location.name);
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return Cached(ref rewardedVideos).Contains(location.name);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (Cached(ref interstitials).Remove(location.name))
			{
				Console.WriteLine("ad: chartboost interstitial");
			}
		}

		public static void showRewardedVideo(CBLocation location)
		{
			if (Cached(ref rewardedVideos).Remove(location.name))
			{
				Console.WriteLine("ad: chartboost rewarded video");
				Action<CBLocation, int> completed = didCompleteRewardedVideo;
				if (completed != null)
				{
					completed(location, 1);
				}
			}
		}

		private static HashSet<string> Cached(ref HashSet<string> set)
		{
			if (set == null)
			{
				set = new HashSet<string>();
			}
			return set;
		}
	}
}
