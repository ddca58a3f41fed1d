// Stand-in for the Facebook Audience Network SDK: plain, it prints what it shows.
using System;
using UnityEngine;

namespace AudienceNetwork
{
	public enum AdSize
	{
		BANNER_HEIGHT_50
	}

	public enum AdPosition
	{
		TOP
	}

	public class AdView
	{
		public Action AdViewDidLoad;

		public AdView(string id, AdSize size)
		{
		}

		public static implicit operator bool(AdView view)
		{
			return (object)view != null;
		}

		public void Register(GameObject gameObject)
		{
		}

		public void LoadAd()
		{
			if (AdViewDidLoad != null)
			{
				AdViewDidLoad();
			}
		}

		public void Show(AdPosition position)
		{
			Console.WriteLine("ad: facebook banner");
		}

		public void Dispose()
		{
		}
	}

	public class InterstitialAd
	{
		private bool loaded;

		public Action InterstitialAdDidLoad;

		public Action InterstitialAdDidClose;

		public InterstitialAd(string id)
		{
		}

		public void Register(GameObject gameObject)
		{
		}

		/// <summary>
		/// Loads at once and always succeeds; the real SDK loads over the network and may call a
		/// failure callback instead.
		/// </summary>
		public void LoadAd()
		{
			loaded = true;
			if (InterstitialAdDidLoad != null)
			{
				InterstitialAdDidLoad();
			}
		}

		// Shows the ad, uses it up and closes it at once.
		public void Show()
		{
			if (!loaded)
			{
				return;
			}
			Console.WriteLine("ad: facebook interstitial");
			loaded = false;
			if (InterstitialAdDidClose != null)
			{
				InterstitialAdDidClose();
			}
		}

		public void Dispose()
		{
			loaded = false;
		}
	}
}
