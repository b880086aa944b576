// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): no ad network here. The ad is
// a blank placeholder that loads on the next engine frame, as a network load ends later, and raises
// AdLoaded to those subscribed by then. A banner's Show makes it visible and raises nothing
// (AdOpened is the player's tap on it); an interstitial's Show raises AdOpened, then it closes at once.
// Destroy drops the ad's handlers, so it raises nothing more.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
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
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top, Bottom }

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public abstract class PlaceholderAd
	{
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosed;

		protected bool loaded;

		public void LoadAd(AdRequest request)
		{
			if (request == null)
			{
				if (AdFailedToLoad != null) AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "no request" });
				return;
			}
			EngineLoop.nextFrame.Add(() =>
			{
				loaded = true;
				if (AdLoaded != null) AdLoaded(this, EventArgs.Empty);
			});
		}

		/// <summary>Shows the ad, which raises AdOpened.</summary>
		public virtual void Show()
		{
			if (AdOpened != null) AdOpened(this, EventArgs.Empty);
		}

		protected void Closed()
		{
			if (AdClosed != null) AdClosed(this, EventArgs.Empty);
		}

		/// <summary>Releases the ad: it raises nothing more.</summary>
		public void Destroy()
		{
			AdLoaded = null;
			AdFailedToLoad = null;
			AdOpened = null;
			AdClosed = null;
		}
	}

	public class BannerView : PlaceholderAd
	{
		public bool Visible { get; private set; }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public override void Show()
		{
			Visible = true;
		}

		public void Hide()
		{
			Visible = false;
		}
	}

	public class InterstitialAd : PlaceholderAd
	{
		public InterstitialAd(string adUnitId)
		{
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		/// <summary>The interstitial closes at once.</summary>
		public override void Show()
		{
			if (!loaded) return;
			loaded = false;
			base.Show();
			Closed();
		}
	}
}
