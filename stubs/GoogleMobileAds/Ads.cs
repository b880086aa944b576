// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): no ad network here. The ad is
// a blank placeholder that loads at once and raises AdLoaded to those subscribed; Show raises
// AdOpened, and an interstitial then closes at once.
using System;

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
		public static readonly AdSize Banner = new AdSize(320, 50);

		public int Width { get; private set; }
		public int Height { get; private set; }

		public AdSize(int width, int height)
		{
			Width = width;
			Height = height;
		}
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

		public string AdUnitId { get; private set; }
		protected bool loaded;

		protected PlaceholderAd(string adUnitId)
		{
			AdUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			if (request == null)
			{
				if (AdFailedToLoad != null) AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "no request" });
				return;
			}
			loaded = true;
			if (AdLoaded != null) AdLoaded(this, EventArgs.Empty);
		}

		protected void Opened()
		{
			if (AdOpened != null) AdOpened(this, EventArgs.Empty);
		}

		protected void Closed()
		{
			if (AdClosed != null) AdClosed(this, EventArgs.Empty);
		}
	}

	public class BannerView : PlaceholderAd
	{
		public AdSize Size { get; private set; }
		public AdPosition Position { get; private set; }
		public bool Visible { get; private set; }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId)
		{
			Size = adSize;
			Position = position;
		}

		public void Show()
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
		public InterstitialAd(string adUnitId) : base(adUnitId)
		{
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Opened();
			Closed();
		}
	}
}
