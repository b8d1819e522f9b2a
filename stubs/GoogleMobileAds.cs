// Stand-in for the Google Mobile Ads SDK: it serves no ads. Each call prints one line
// naming the ad unit, the call and what it was given.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public enum AdSize { Banner }

	public enum AdPosition { Bottom }

	public class AdRequest
	{
		public List<string> extras = new List<string> ();

		public class Builder
		{
			private AdRequest request = new AdRequest ();

			public Builder AddExtra (string key, string value)
			{
				this.request.extras.Add (key + "=" + value);
				return this;
			}

			public AdRequest Build ()
			{
				return this.request;
			}
		}
	}

	public class Ad
	{
		protected string adUnitId;
		protected bool loaded;

		protected void Log (string call)
		{
			Console.WriteLine (this.adUnitId + " " + call);
		}

		public void LoadAd (AdRequest request)
		{
			// Loading completes at once here; the real SDK loads asynchronously, so IsLoaded stays
			// false until a network response arrives.
			this.loaded = true;
			this.Log ("LoadAd " + string.Join (",", request.extras));
		}

		public void Show ()
		{
			this.loaded = false;
			this.Log ("Show");
		}

		public void Destroy ()
		{
			this.Log ("Destroy");
		}
	}

	public class BannerView : Ad
	{
		public BannerView (string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.Log ("BannerView " + size + " " + position);
		}

		public void Hide ()
		{
			this.Log ("Hide");
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
			this.Log ("InterstitialAd");
		}

		public bool IsLoaded ()
		{
			this.Log ("IsLoaded " + this.loaded);
			return this.loaded;
		}
	}
}
