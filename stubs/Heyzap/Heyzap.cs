// Stand-in for the Heyzap ads SDK: only the members the game's scripts call. There is no ad
// network: a Fetch makes one ad of its kind available, a Show uses it up, and each call writes one
// line to the console saying what would be shown. Shown keeps what was shown, for a test to read.
using System;
using System.Collections.Generic;

namespace Heyzap
{
	public static class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;
		public static List<string> Shown = new List<string> ();

		public static void Start (string publisherId, int flags)
		{
			Console.WriteLine ("ads: started for " + publisherId);
		}

		internal static void Show (string ad)
		{
			Shown.Add (ad);
			Console.WriteLine ("ads: showing " + ad);
		}
	}

	public class HZBannerShowOptions {
		public const string POSITION_TOP = "top";
		public string Position = "bottom";
	}

	public static class HZBannerAd {
		/// <summary>
		/// Where the banner is showing, or null while it is hidden.
		/// </summary>
		public static string Position;

		/// <summary>
		/// Null options show the banner at the default position.
		/// </summary>
		public static void ShowWithOptions (HZBannerShowOptions options)
		{
			Position = (options ?? new HZBannerShowOptions ()).Position;
			HeyzapAds.Show ("banner at the " + Position);
		}

		public static void Hide ()
		{
			Position = null;
			Console.WriteLine ("ads: banner hidden");
		}
	}

	public static class HZInterstitialAd {
		public static void Show ()
		{
			HeyzapAds.Show ("interstitial");
		}
	}

	/// <summary>
	/// A kind of ad that must be fetched before it can be shown; each kind keeps its own state.
	/// </summary>
	public class HZFetchedAd<T> {
		public delegate void AdDisplayListener (string adState, string adTag);

		public static AdDisplayListener Listener;
		static bool available;

		public static void SetDisplayListener (AdDisplayListener listener)
		{
			Listener = listener;
		}

		public static void Fetch ()
		{
			available = true;
			Console.WriteLine ("ads: fetched " + typeof (T).Name);
		}

		public static bool IsAvailable ()
		{
			return available;
		}

		public static void Show ()
		{
			if (!available) {
				Console.WriteLine ("ads: no " + typeof (T).Name + " fetched");
				return;
			}
			available = false;
			HeyzapAds.Show (typeof (T).Name);
		}
	}

	public class HZVideoAd : HZFetchedAd<HZVideoAd> {
	}

	public class HZIncentivizedAd : HZFetchedAd<HZIncentivizedAd> {
	}
}
