// Stand-in for the game's ad service (AdMob interstitials): there is no ad network here, so it loads and shows nothing.
public class AdsHandler
{
	public static readonly AdsHandler Instance = new AdsHandler();

	public void InitializeAdmobInterstitial() { }

	public void ShowAdmobInterstitial() { }
}
