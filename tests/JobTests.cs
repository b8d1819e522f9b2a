using System;
using System.IO;
using System.Linq;
using Xunit;

// One class: the stand-ins' log goes to the shared Console, and Match3ModeUtils is global.
public class JobTests
{
	// The log lines that name adUnit, joined by '|', with "YOUR_" and "_AD_UNIT" + adUnit cut out.
	static string Log (Action play, string adUnit)
	{
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		play ();
		// A line such as "YOUR_BANNER_AD_UNIT_ID_1 Show" with adUnit "_ID_1" becomes "BANNER
		// Show", and Trim drops a trailing '\r'; an empty adUnit keeps every line, including the
		// empty one after the last newline.
		return string.Join ("|", log.ToString ().Split ('\n').Where (l => l.Contains (adUnit)).Select (l => l.Replace ("YOUR_", "").Replace ("_AD_UNIT" + adUnit, "").Trim ()));
	}

	static string Play (string input, string adUnit)
	{
		return Log (() => Engine.Run (Engine.BuildScene (7), new StringReader (input)), adUnit);
	}

	[Fact]
	public void LevelButtonPlaysClickRecordsLevelAndLoadsMap ()
	{
		// Contains, because the empty filter also keeps lines before and after this sequence.
		Assert.Contains ("speaker PlayOneShot click|WaitForSeconds 0.2|Application LoadLevel 22", Play ("Match3_Game_Loader OnMouseDown\n", ""));
		Assert.Equal (7, Match3ModeUtils.match3LevelNumberLoaded);
		Assert.Equal (4, Match3ModeUtils.hogLevelScreenLoaded);
	}

	[Fact]
	public void ScreenAdsShowWaitsForLoadIsCancelledByLoadAndHappensOnce ()
	{
		Assert.Equal ("BANNER BannerView Banner Bottom|BANNER LoadAd max_ad_content_rating=PG|BANNER Show|INTERSTITIAL InterstitialAd"
			+ "|INTERSTITIAL IsLoaded False|INTERSTITIAL LoadAd max_ad_content_rating=PG|INTERSTITIAL IsLoaded True|INTERSTITIAL Show"
			+ "|BANNER Hide|INTERSTITIAL Destroy|BANNER Destroy",
			Play ("admob_banner ShowIntersitialAd\nadmob_banner StartLoadingIntersitialAd\nJigsaw_AspectRatios Start\n"
				+ "admob_banner ShowIntersitialAd\nJigsaw_AspectRatios Start\n", "_ID_1"));
	}

	[Fact]
	public void SceneAdsKeepBannerHiddenUntilAskedAndShowInterstitialOnCall ()
	{
		// From an even count, Start either shows Chartboost or counts to odd: no AdMob interstitial.
		Match3ModeUtils.nNumberOfAdsShown = 0;
		Assert.Equal ("BANNER BannerView Banner Bottom|BANNER LoadAd max_ad_content_rating=PG|BANNER Hide|INTERSTITIAL InterstitialAd"
			+ "|BANNER Show|BANNER Hide|INTERSTITIAL LoadAd max_ad_content_rating=PG|INTERSTITIAL IsLoaded True|INTERSTITIAL Show"
			+ "|INTERSTITIAL Destroy|BANNER Hide|BANNER Destroy",
			Play ("admob_script ShowBannerAd\nadmob_script HideBannerAd\nadmob_script LoadIntersitialAd\nadmob_script ShowIntersitialAd\n", "_ID_2"));
	}

	[Fact]
	public void EachSceneStartShowsChartboostOrCountsAndLoadsAdMobOnEvenCounts ()
	{
		for (int i = 0; i < 20; i++) {
			int before = Match3ModeUtils.nNumberOfAdsShown;
			admob_script script = Engine.Add<admob_script> ();
			string log = Log (() => { Engine.Send (script, "Start"); Engine.Send (script, "Update"); }, "");
			bool chartboost = log.Contains ("Chartboost showInterstitial HomeScreen");
			Assert.Equal (chartboost ? before : before + 1, Match3ModeUtils.nNumberOfAdsShown);
			// Example: a count of 3 before and no Chartboost gives 4, and that Start with its
			// Update must then load and show the AdMob interstitial.
			bool even = !chartboost && before % 2 == 1;
			Assert.Equal (even, log.Contains ("INTERSTITIAL_ID_2 LoadAd max_ad_content_rating=PG|INTERSTITIAL_ID_2 IsLoaded True|INTERSTITIAL_ID_2 Show"));
		}
	}

	[Fact]
	public void Match3MenuBannerHasNoExtrasAndIsFreedOnDestroy ()
	{
		// Empty input runs no Update frame: only the Start and OnDestroy calls reach the banner.
		Assert.Equal ("BANNER BannerView Banner Bottom|BANNER LoadAd|BANNER Show|BANNER Hide|BANNER Destroy", Play ("", "_ID_3"));
	}
}
