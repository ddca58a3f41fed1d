// Stand-in for the Google Mobile Ads (Admob) SDK: plain, it prints what it shows.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId)
		{
		}
	}

	public class AdRequest
	{
		private AdRequest()
		{
		}

		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		private AdSize()
		{
		}

		public static AdSize SmartBanner
		{
			get { return new AdSize(); }
		}
	}

	public enum AdPosition
	{
		Top
	}

	public class Reward : EventArgs
	{
		internal Reward(string type, double amount)
		{
			Type = type;
			Amount = amount;
		}

		public string Type { get; private set; }

		public double Amount { get; private set; }
	}

	public class BannerView
	{
		public BannerView(string id, AdSize size, AdPosition position)
		{
		}

		// A banner shows as soon as it is loaded.
		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("ad: admob banner");
		}

		// The banner is only a printed line, so there is nothing left to hide.
		public void Destroy()
		{
		}
	}

	public class InterstitialAd
	{
		private bool loaded;

		public InterstitialAd(string id)
		{
		}

		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		// Shows the ad, uses it up and closes it at once.
		public void Show()
		{
			if (!loaded)
			{
				return;
			}
			Console.WriteLine("ad: admob interstitial");
			loaded = false;
			EventHandler<EventArgs> closed = OnAdClosed;
			if (closed != null)
			{
				closed(this, EventArgs.Empty);
			}
		}

		// Frees the ad: it can no longer be shown and calls no handler.
		public void Destroy()
		{
			loaded = false;
			OnAdClosed = null;
		}
	}

	public class RewardBasedVideoAd
	{
		private static RewardBasedVideoAd instance;
		private bool loaded;

		private RewardBasedVideoAd()
		{
		}

		public static RewardBasedVideoAd Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new RewardBasedVideoAd();
				}
				return instance;
			}
		}

		public event EventHandler<Reward> OnAdRewarded;

		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request, string id)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		// Shows the video, uses it up, grants the reward and closes it at once.
		public void Show()
		{
			if (!loaded)
			{
				return;
			}
			Console.WriteLine("ad: admob rewarded video");
			loaded = false;
			EventHandler<Reward> rewarded = OnAdRewarded;
			if (rewarded != null)
			{
				rewarded(this, new Reward("coins", 1));
			}
			EventHandler<EventArgs> closed = OnAdClosed;
			if (closed != null)
			{
				closed(this, EventArgs.Empty);
			}
		}
	}
}
