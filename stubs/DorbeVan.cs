// Stand-in for the ad-banner plug-in: there is no ad network here; it prints where a banner shows.
// TeldetixRenterix is the same plug-in under another name.
using System;

public class DorbeVan
{
	public enum TeldetixAdPostion { BANNER_TOP, BottomCenter, BottomLeft, TopLeft }

	public static void ShowAddBanner (TeldetixAdPostion position) { Console.WriteLine ("banner at " + position); }
}

public class TeldetixRenterix : DorbeVan { }
