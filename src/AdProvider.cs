/*
 * Declares the contract an ad network wrapper fulfils. It covers Init, load, show and readiness
 * members for interstitials and videos, and events that report outcomes as a bool. Enums name the
 * networks and load states, and a property lists the runtime platforms each wrapper supports.
 */
using UnityEngine;
using System.Collections.Generic;

public enum M_InterstitialProvider
{
	None,
	AdMob,
	iAd,
	Chartboost
}

public enum M_VideoProvider
{
	None,
	UnityAds,
	Vungle,
	AdColony,
	Chartboost
}

public enum M_AdLoadState {
	Undefined,
	Loaded,
	Failed,
	InProgress
}

public interface AdProvider
{

	event System.Action<bool> OnInterstitialFinished;
	event System.Action<bool> OnInterstitialLoadComplete;

	event System.Action<bool> OnVideoFinished;
	event System.Action<bool> OnVideoLoadComplete;

	void Init();

	void LoadInterstitial();
	void ShowInterstitial();
	bool IsInterstitialReady { get; }

	void LoadVideo();
	void ShowVideo();
	bool IsVideoReady { get; }

	M_InterstitialProvider InterstitialProvider { get; }
	M_VideoProvider VideoProvider { get; }

	List<RuntimePlatform> AvaliablePlatfroms { get; }

}
