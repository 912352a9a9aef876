// Plain stand-ins for the ad service's manager and the phone's share sheet; neither shows an ad or
// shares anything: each writes one line of what a player would get on standard output.
public class AdsManager
{
	public static AdsManager Instance { get; } = new AdsManager();
	bool bannerHidden;

	public void HideBannner()
	{
		if (!bannerHidden)
		{
			Console.WriteLine("banner hidden");
		}
		bannerHidden = true;
	}

	public void ShowInterstitial()
	{
		Console.WriteLine("interstitial ad shown");
	}
}

public static class SocialNetworks
{
	public static void ShareURL(string title, string url)
	{
		Console.WriteLine("share sheet: " + title + " " + url);
	}
}
