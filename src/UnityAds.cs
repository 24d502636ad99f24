/*
 * Wraps Unity Ads. Awake checks that Advertisement.gameId matches the id expected for the product
 * and AR mode set in GartaLinConfig, and logs an error when it does not. ShowAd plays either a
 * rewarded ad, whose outcome reaches the caller's listener through HandleShowResult, or a plain ad
 * with no callback, and stores the time of each ad it starts in PlayerPrefs. The enable flags and
 * the interval are static settings shared across instances, and ShowAd itself does not read them.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour
{
	/// <summary>
	/// Placement ids passed to Advertisement.IsReady and Show for plain and rewarded ads
	/// respectively.
	/// </summary>
	public static string defaultZoneId = "video";
	public static string rewardZoneId  = "rewardedVideo";

	/// <summary>
	/// Receives Finished, Skipped or Failed for a rewarded ad.
	/// </summary>
	public delegate void AdShowResultListener(ShowResult result);

	/// <summary>
	/// Enum values concatenate by name, so DinoApp_B with FrameMarkers gives
	/// "AdsViewDateTimeDinoApp_BFrameMarkers", one PlayerPrefs key per product and mode pair.
	/// Reading GartaLinConfig here runs its static constructor first if it has not yet run.
	/// </summary>
	public static string key_AdsViewDateTime = "AdsViewDateTime" + GartaLinConfig.Product + GartaLinConfig.AR_Mode;

	private static bool enabledEx = true;
	public static bool Enabled
	{
		get{return enabledEx;}
		set{enabledEx = value;}
	}

	private static bool rewardedAdsEnabled = true;
	public static bool RewardedAdsEnabled
	{
		get{return rewardedAdsEnabled;}
		set{rewardedAdsEnabled = value;}
	}

	private static double adsInterval = 5.0;
	public static double AdsInterval
	{
		get{return adsInterval;}
		set{adsInterval = value;}
	}

	/// <summary>
	/// Only checks the configuration and never changes it. A mismatch logs an error, and play
	/// continues with the current id.
	/// </summary>
	void Awake()
	{
		// Each listed product has one id for All and one for FrameMarkers. Any other mode logs an
		// empty error, as does any product not listed, including DinoApp and the games.
		if(GartaLinConfig.Product == GartaLinConfig._Product.DinoApp_B) 
		{
			if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.All) 
			{
				if(Advertisement.gameId != "DINOAPP_B_ALL_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.FrameMarkers) 
			{
				if(Advertisement.gameId != "DINOAPP_B_FRAMEMARKERS_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else
			{
				Debug.LogError("");
			}
		}
		else if(GartaLinConfig.Product == GartaLinConfig._Product.DinoApp_C) 
		{
			if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.All) 
			{
				if(Advertisement.gameId != "DINOAPP_C_ALL_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.FrameMarkers) 
			{
				if(Advertisement.gameId != "DINOAPP_C_FRAMEMARKERS_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else
			{
				Debug.LogError("");
			}
		}
		else if(GartaLinConfig.Product == GartaLinConfig._Product.DinoApp_D) 
		{
			if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.All) 
			{
				if(Advertisement.gameId != "DINOAPP_D_ALL_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.FrameMarkers) 
			{
				if(Advertisement.gameId != "DINOAPP_D_FRAMEMARKERS_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else
			{
				Debug.LogError("");
			}
		}
		else if(GartaLinConfig.Product == GartaLinConfig._Product.SafariApp) 
		{
			if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.All) 
			{
				if(Advertisement.gameId != "SAFARIAPP_ALL_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.FrameMarkers) 
			{
				if(Advertisement.gameId != "SAFARIAPP_FRAMEMARKERS_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else
			{
				Debug.LogError("");
			}
		}
		else if(GartaLinConfig.Product == GartaLinConfig._Product.DomesticApp) 
		{
			if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.All) 
			{
				if(Advertisement.gameId != "DOMESTICAPP_ALL_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.FrameMarkers) 
			{
				if(Advertisement.gameId != "DOMESTICAPP_FRAMEMARKERS_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else
			{
				Debug.LogError("");
			}
		}
		else if(GartaLinConfig.Product == GartaLinConfig._Product.WildApp) 
		{
			if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.All) 
			{
				if(Advertisement.gameId != "WILDAPP_ALL_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.FrameMarkers) 
			{
				if(Advertisement.gameId != "WILDAPP_FRAMEMARKERS_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else
			{
				Debug.LogError("");
			}
		}
		else if(GartaLinConfig.Product == GartaLinConfig._Product.BirdsApp) 
		{
			if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.All) 
			{
				if(Advertisement.gameId != "BIRDSAPP_ALL_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.FrameMarkers) 
			{
				if(Advertisement.gameId != "BIRDSAPP_FRAMEMARKERS_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else
			{
				Debug.LogError("");
			}
		}
		else if(GartaLinConfig.Product == GartaLinConfig._Product.InsectsApp) 
		{
			if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.All) 
			{
				if(Advertisement.gameId != "INSECTSAPP_ALL_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.FrameMarkers) 
			{
				if(Advertisement.gameId != "INSECTSAPP_FRAMEMARKERS_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else
			{
				Debug.LogError("");
			}
		}
		else if(GartaLinConfig.Product == GartaLinConfig._Product.BeetlesApp) 
		{
			if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.All) 
			{
				if(Advertisement.gameId != "BEETLESAPP_ALL_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.FrameMarkers) 
			{
				if(Advertisement.gameId != "BEETLESAPP_FRAMEMARKERS_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else
			{
				Debug.LogError("");
			}
		}
		else if(GartaLinConfig.Product == GartaLinConfig._Product.SealifeApp) 
		{
			if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.All) 
			{
				if(Advertisement.gameId != "SEALIFEAPP_ALL_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.FrameMarkers) 
			{
				if(Advertisement.gameId != "SEALIFEAPP_FRAMEMARKERS_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else
			{
				Debug.LogError("");
			}
		}
		else if(GartaLinConfig.Product == GartaLinConfig._Product.SolarSystem) 
		{
			// SolarSystem has only an All id, so FrameMarkers also falls through to the empty
			// error.
			if(GartaLinConfig.AR_Mode == GartaLinConfig._AR_Mode.All) 
			{
				if(Advertisement.gameId != "SOLARSYSTEM_ALL_GAME_ID") 
				{
				    Debug.LogError("Must Change Unity Ads gameId........");
				}
			}
			else
			{
				Debug.LogError("");
			}
		}
		else if(GartaLinConfig.Product == GartaLinConfig._Product.VRSolarSystem) 
		{
			// VRSolarSystem is checked against a single id whatever AR_Mode holds.
			if(Advertisement.gameId != "VRSOLARSYSTEM_GAME_ID") 
			{
			    Debug.LogError("Must Change Unity Ads gameId........");
			}
		}
		else
		{
			Debug.LogError("");
		}
	}

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Both parameters are optional, so a bare call shows a rewarded ad with no listener.
	/// </summary>
	public void ShowAd(bool rewardType = true, AdShowResultListener listener = null) 
	{
		if(rewardType) 
		{
			// Check if UnityAds ready before calling Show method:
			adShowResultListener = listener;
			// The listener is stored just above, before this check, so it replaces any earlier one
			// even when no ad can be shown.
			if(Advertisement.IsReady(rewardZoneId)) 
			{
			    ShowOptions options = new ShowOptions();
				options.resultCallback = HandleShowResult;

				// Saved before Show, only when an ad is actually started, as DateTime.Now in the
				// current culture's format.
				PlayerPrefs.SetString(key_AdsViewDateTime, DateTime.Now.ToString());
			    Advertisement.Show(rewardZoneId, options);
			}
			else 
			{
				Debug.LogWarning("Advertisement NOT Ready!!!!!");
				// When no ad is ready, the listener hears Failed at once, inside this call, rather
				// than later from the ads callback.
				if(adShowResultListener != null)
				{
					adShowResultListener(ShowResult.Failed);
				}
			}
		}
		else
		{
			// Check if UnityAds ready before calling Show method:
			if(Advertisement.IsReady(defaultZoneId)) 
			{
				// Plain ads record the time too but neither store nor call the listener. When no
				// ad is ready this branch does nothing, not even a log.
				PlayerPrefs.SetString(key_AdsViewDateTime, DateTime.Now.ToString());
			    Advertisement.Show(defaultZoneId);
			}
		}
    }

	/// <summary>
	/// Held per instance and not cleared after use; the next rewarded ShowAd replaces it.
	/// </summary>
	private AdShowResultListener adShowResultListener = null;
	/// <summary>
	/// Passed as resultCallback to Advertisement.Show for rewarded ads only. It logs the outcome
	/// and then forwards it.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		    case ShowResult.Finished:
		        Debug.Log("The ad was end.");
		        break;
		    case ShowResult.Skipped:
		        Debug.Log("The ad was skipped before reaching the end.");
		        break;
		    // Failed logs nothing here but is still forwarded below.
		    case ShowResult.Failed:
		        break;
		}

		if(adShowResultListener != null)
		{
			adShowResultListener(result);
		}
	}

}
