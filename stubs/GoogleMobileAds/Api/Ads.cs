// Stand-in for the mobile ads plugin (not the plugin itself): no ad service is reached; a shown ad, or a
// removed banner, is printed through Debug.Log.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
		public override string ToString() { return "Banner"; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		string unit_id;
		AdSize size;
		AdPosition position;

		public BannerView(string unit_id, AdSize size, AdPosition position)
		{
			this.unit_id = unit_id;
			this.size = size;
			this.position = position;
		}

		public void LoadAd(AdRequest request) { Debug.Log(size + " " + unit_id + " shown at " + position); }
		public void Destroy() { Debug.Log(size + " " + unit_id + " removed"); }
	}

	public class InterstitialAd
	{
		string unit_id;
		bool loaded;

		public InterstitialAd(string unit_id) { this.unit_id = unit_id; }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			Debug.Log("Interstitial " + unit_id + " shown");
			loaded = false;
		}
	}
}
