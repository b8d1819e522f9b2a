// Stand-in for the Chartboost SDK: it shows no ads; a call prints one line.
using System;

namespace ChartboostSDK
{
	public enum CBLocation { HomeScreen }

	public static class Chartboost
	{
		public static void showInterstitial (CBLocation location)
		{
			Console.WriteLine ("Chartboost showInterstitial " + location);
		}
	}
}
