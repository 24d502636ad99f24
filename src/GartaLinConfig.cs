/*
 * Build-wide settings held in statics. In the static constructor, the chosen product selects the
 * product name, app version, asset bundle base address and bundle version, and three configuration
 * XML URLs are derived from these. C# runs every static field initializer, including those of
 * Product, AR_Mode, productName and appVersion, before the constructor body, so the values the
 * constructor assigns win. The remaining fields, such as the run mode and ambient light, are plain
 * shared settings with defaults.
 */
using UnityEngine;

public static class GartaLinConfig
{
	/// <summary>
	/// Members number from 0 in order, so BaseApp is 0 and CandySmash is 21.
	/// </summary>
	public enum _Product
	{
		BaseApp,
		DinoApp,
		DinoApp_B,
		DinoApp_C,
		DinoApp_D,
		SafariApp,
		DomesticApp,
		WildApp,
		BirdsApp,
		InsectsApp,
		BeetlesApp,
		SealifeApp,
		SolarSystem,
		PictureBook,
		VRAdventure,
		VRFlightSimuation,
		VRSolarSystem,
		EndlessJumper,
		Whack_A_Mole,
		MonsterBlaster,
		InfiniteRunner2D,
		CandySmash,
	};

	/// <summary>
	/// Chooses the branch the static constructor runs and the ads id that UnityAds expects, and
	/// forms part of its timestamp key. The constructor runs only once, so changing this later does
	/// not recompute the name, version or URLs.
	/// </summary>
	public static _Product Product = _Product.DinoApp_B;
	//------------------------------------------------------------------------
	public enum _AR_Mode
	{
		All,
		None,
		FrameMarkers,
		ImageTarget,
		UserDefinedTargets,
	};

	/// <summary>
	/// Read by the static constructor and by UnityAds, and its enum name becomes part of the ad
	/// timestamp key.
	/// </summary>
	public static _AR_Mode AR_Mode = _AR_Mode.FrameMarkers;
	//------------------------------------------------------------------------
	private static string productName = string.Empty;

	/// <summary>
	/// Empty until a product branch in the static constructor assigns it.
	/// </summary>
	public static string ProductName
	{
		get { return GartaLinConfig.productName; }
		set { GartaLinConfig.productName = value; }
	}

	public static string AssetBundleAddress;
	public static string AssetBundleVersion;
	public static string ProductConfigXmlUrl;
	public static string DefaultObjConfigXmlUrl;
	public static string ImageTargetConfigXmlUrl;
	//------------------------------------------------------------------------
	public static bool JigsawEnable;
	public static bool IsMuseumApp;
	//------------------------------------------------------------------------
	public static bool TestLocalModels;
	public static bool ChineseLanguageSupport;
	public static SystemLanguage mySystemLanauage;
	//------------------------------------------------------------------------
	private static Font font;
	/// <summary>
	/// Each assignment is logged as a warning showing the new font.
	/// </summary>
	public static Font GartaLinFont
	{
		get{return GartaLinConfig.font;}
		set
		{
			Debug.LogWarning("GartaLinFont:" + value);
			GartaLinConfig.font = value;
		}
	}

	static GartaLinConfig()
	{
		Debug.Log("GartaLinConfig class STATIC constructor!!!!");
		// Starting base address. The first group of branches extends it with the product name, and
		// later branches overwrite it entirely.
		AssetBundleAddress = "https://assets.example/GartaLin/";

		if(AR_Mode != _AR_Mode.FrameMarkers) 
		{
			IsMuseumApp = false;
		}

		JigsawEnable = true;

		//讀取檔案位置
		if(Product == _Product.BaseApp) 
		{
			ProductName = "BaseApp";
			AssetBundleAddress += ProductName + "/";
			appVersion = 1.1f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v1.0";

		}
		else if(Product == _Product.DinoApp) 
		{
			ProductName = "DinoApp";
			AssetBundleAddress += ProductName + "/";
			appVersion = 4.0f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v13.0";
		}
		else if(Product == _Product.DinoApp_B) 
		{
			// For DinoApp_B the address gains "DinoApp_B/" and then "Android/", and the version is
			// "v13.0", so ProductConfigXmlUrl ends in
			// "DinoApp_B/Android/v13.0/ProductConfigurations.xml".
			ProductName = "DinoApp_B";
			AssetBundleAddress += ProductName + "/";
			appVersion = 4.0f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v13.0";
		}
		else if(Product == _Product.DinoApp_C) 
		{
			ProductName = "DinoApp_C";
			AssetBundleAddress += ProductName + "/";
			appVersion = 4.0f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v13.0";
		}
		else if(Product == _Product.DinoApp_D) 
		{
			ProductName = "DinoApp_D";
			AssetBundleAddress += ProductName + "/";
			appVersion = 4.0f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v13.0";
		}
		else if(Product == _Product.SafariApp) 
		{
			ProductName = "SafariApp";
			AssetBundleAddress += ProductName + "/";
			appVersion = 4.0f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v13.0";
		}
		else if(Product == _Product.DomesticApp) 
		{
			ProductName = "DomesticApp";
			AssetBundleAddress += ProductName + "/";
			appVersion = 4.0f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v13.0";
		}
		else if(Product == _Product.WildApp) 
		{
			ProductName = "WildApp";
			AssetBundleAddress += ProductName + "/";
			appVersion = 4.0f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v13.0";
		}
		else if(Product == _Product.BirdsApp) 
		{
			ProductName = "BirdsApp";
			AssetBundleAddress += ProductName + "/";
			appVersion = 4.0f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v13.0";
		}
		else if(Product == _Product.InsectsApp) 
		{
			ProductName = "InsectsApp";
			AssetBundleAddress += ProductName + "/";
			appVersion = 4.0f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v13.0";
		}
		else if(Product == _Product.BeetlesApp) 
		{
			ProductName = "BeetlesApp";
			AssetBundleAddress += ProductName + "/";
			appVersion = 4.0f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v13.0";
		}
		else if(Product == _Product.SealifeApp) 
		{
			ProductName = "SealifeApp";
			AssetBundleAddress += ProductName + "/";
			appVersion = 4.1f;
			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v13.0";
		}
        else if (Product == _Product.SolarSystem)
		{
			// From here on, branches replace the whole address instead of appending ProductName,
			// so ProductName, assigned last, takes no part in the URL.
			AssetBundleAddress = "https://assets.example/GartaLin/SolarSystem/";
            appVersion = 4.0f;


			AssetBundleAddress += "Android/";
            AssetBundleVersion = "v13.0";

            ProductName = "SolarSystem";
        }
        else if (Product == _Product.PictureBook)
		{
			AssetBundleAddress = "https://assets.example/GartaLin/PictureBook/";
            appVersion = 4.0f;


			AssetBundleAddress += "Android/";
            AssetBundleVersion = "v13.0";

            ProductName = "PictureBook";
        }

		else if (Product == _Product.VRAdventure)
		{
			AssetBundleAddress = "https://assets.example/GartaLin/VRAdventure/";
			appVersion = 1.1f;

			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v1.0";

			ProductName = "VRAdventure";
		}

		else if (Product == _Product.VRSolarSystem)
		{
			AssetBundleAddress = "https://assets.example/GartaLin/VRSolarSystem/";
			appVersion = 4.1f;


			AssetBundleAddress += "Android/";
			AssetBundleVersion = "v1.0";


			ProductName = "VRSolarSystem";
		}
        else if (Product == _Product.EndlessJumper)
        {
        	AssetBundleAddress = "https://assets.example/Game/EndlessJumper/";
            appVersion = 2.0f;

        	AssetBundleAddress += "Android/";
            AssetBundleVersion = "v6.0";

            ProductName = "EndlessJumper";
        }
        else if (Product == _Product.Whack_A_Mole)
        {
        	AssetBundleAddress = "https://assets.example/Game/Whack_a_Mole/";
            appVersion = 2.0f;

        	AssetBundleAddress += "Android/";
            AssetBundleVersion = "v6.0";

            // ProductName is spelled "Whack_a_Mole", with a lower-case a unlike the enum member,
            // matching the folder in the address.
            ProductName = "Whack_a_Mole";
        }
        else if (Product == _Product.MonsterBlaster)
        {
        	AssetBundleAddress = "https://assets.example/Game/MonsterBlaster/";
            appVersion = 1.3f;

        	AssetBundleAddress += "Android/";
            AssetBundleVersion = "v4.0";

            ProductName = "MonsterBlaster";
        }
        else if (Product == _Product.InfiniteRunner2D)
        {
        	AssetBundleAddress = "https://assets.example/Game/InfiniteRunner2D/";
            appVersion = 2.0f;

        	AssetBundleAddress += "Android/";
            AssetBundleVersion = "v6.0";

            ProductName = "InfiniteRunner2D";
        }
        else if (Product == _Product.CandySmash)
        {
        	AssetBundleAddress = "https://assets.example/Game/CandySmash/";
            appVersion = 1.1f;

        	AssetBundleAddress += "Android/";
            AssetBundleVersion = "v4.0";

            ProductName = "CandySmash";
        }
        else
        {
            // A product with no branch, such as VRFlightSimuation, leaves ProductName empty,
            // appVersion at 1 and AssetBundleVersion null. Concatenation treats null as empty, so
            // the URLs below point straight at the XML files under the starting base address.
            Debug.LogError("Unknown GartaLin Product:" + Product);
        }

		// The three URLs share the address and version folder and differ only in file name. They
		// are computed once here, so later changes to AssetBundleAddress or AssetBundleVersion do
		// not update them.
		ProductConfigXmlUrl           = AssetBundleAddress + AssetBundleVersion + "/ProductConfigurations.xml";
		DefaultObjConfigXmlUrl        = AssetBundleAddress + AssetBundleVersion + "/DefaultObjectConfigurations.xml";
		ImageTargetConfigXmlUrl        = AssetBundleAddress + AssetBundleVersion + "/ImageTargetConfigurations.xml";
	}
	//--------------------------------------------------------------------------
	public static float AppVersion
	{
		get { return appVersion; }
	}

	/// <summary>
	/// This initializer runs before the static constructor, so 1 remains only when no product
	/// branch sets a version.
	/// </summary>
	private static float appVersion = 1f;
	//--------------------------------------------------------------------------
	public enum AppRunMode
	{
		/// <summary>
		/// Numbering starts at 1, so Normal is 2 and ARCloudReco is 6; no member has the value 0.
		/// </summary>
		InitMode = 1,
		Normal,
		ARMarkerMode,
		ARImageMode,
		ARUserDefined,
		ARCloudReco,
	};

	/// <summary>
	/// Every run begins in InitMode.
	/// </summary>
	public static GartaLinConfig.AppRunMode appRunMode = GartaLinConfig.AppRunMode.InitMode;
	/// <summary>
	/// Light grey, 0.8 per colour channel, fully opaque.
	/// </summary>
	public static Color ambientLight = new Color(0.8f, 0.8f, 0.8f, 1.0f);
}
