// Stand-ins for the ad network scripts and SDK types (Chartboost, Google Mobile Ads) and for the
// particle asset's scripts (DigitalRuby.PyroParticles): no ad network or particle system here; the
// ad scripts write to the log what they would have done, the rest only carry their names.
using System;
using UnityEngine;

public class ChartboostExample : MonoBehaviour
{
	public void CacheInter()
	{
		Debug.Log("Chartboost: cache interstitial");
	}

	public void ShowInter()
	{
		Debug.Log("Chartboost: show interstitial");
	}
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void ShowBanner()
	{
		Debug.Log("AdMob: show banner");
	}
}

namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }

	public class AdFailedToLoadEventArgs : EventArgs { }
}

namespace DigitalRuby.PyroParticles
{
	public class FireProjectileScript : MonoBehaviour { }

	public class MeteorSwarmScript : MonoBehaviour { }
}
