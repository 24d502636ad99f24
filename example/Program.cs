// The start: does the engine's part for the app's scripts on the engine stand-in. It builds the
// scene, reads the player's commands, one a line, from standard input and prints what they did.
using System;
using System.Collections.Generic;
using GartaLin;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Maps each command's dialog name to the object name AddDialog gives it under the "Dialogs"
    /// root. An unknown name makes Dialog throw KeyNotFoundException, which Main's catch prints.
    /// </summary>
    private static readonly Dictionary<string, string> dialogObjects = new Dictionary<string, string>
    {
        { "error", "DialogError" },
        { "network", "DialogNetworkWarning" },
        { "yesno", "DialogYesNo" },
        { "review", "DialogReview" },
    };

    /// <summary>Arguments: the Unity Ads game id.</summary>
    public static void Main(string[] args)
    {
        bool quit = false;
        // Application.Quit raises quitting, for example when a dialog's yes button quits. The flag
        // is checked only before the next line is read, so the command that quit finishes first.
        Application.quitting += () => quit = true;
        // The first argument becomes the ad game id. With no arguments the id is empty.
        Load("Prerequisite", args.Length > 0 ? args[0] : "");

        string line;
        // Stops at end of input, when ReadLine returns null, or after the app quits.
        while (!quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // A failing command, such as "click error" without its button word
                // (IndexOutOfRangeException), is reported here and the loop goes on to the next
                // line.
                Console.WriteLine("Error: " + e.Message);
            }
        }
        Console.WriteLine(quit ? "The app quit." : "End of input.");
    }

    /// <summary>Loads the scene and builds its objects, as the app's scenes hold them.</summary>
    public static void Load(string sceneName, string gameId)
    {
        // Deactivates every old root, sending OnDisable to enabled behaviours, and clears the root
        // list, so the objects built below are the only roots.
        SceneManager.LoadScene(sceneName);
        // AddComponent on an active object runs Awake and OnEnable at once, so the id must be set
        // before the UnityAds component is added at the end.
        Advertisement.gameId = gameId;

        Transform dialogs = new GameObject("Dialogs").transform;
        AddDialog<DialogErrorHandler>(dialogs, "DialogError");
        AddDialog<DialogNetworkHandler>(dialogs, "DialogNetworkWarning");
        AddDialog<DialogHandlerEx>(dialogs, "DialogYesNo");
        AddDialog<DialogReviewHandler>(dialogs, "DialogReview");
        // Splash sits under a "Prerequisite" root so that the path "Prerequisite/Splash" finds it.
        AddChild(new GameObject("Prerequisite").transform, "Splash").AddComponent<Splash>();
        // GlobalObjectUtilities.UITopCamera finds this object by its root name. It starts disabled
        // until a dialog turns it on.
        new GameObject("UITopCamera").AddComponent<Camera>().enabled = false;
        new GameObject("UnityAds").AddComponent<UnityAds>();
    }

    private static GameObject AddChild(Transform parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent;
        return child;
    }

    private static void AddDialog<T>(Transform dialogs, string name) where T : MonoBehaviour, new()
    {
        GameObject dialog = AddChild(dialogs, name);
        // Deactivated before its children and handler are added, so the handler's Awake and
        // OnEnable wait for the first SetActive(true), when its labels and buttons already exist.
        dialog.SetActive(false);
        AddChild(dialog.transform, "TitleLabel").AddComponent<UILabel>();
        AddChild(dialog.transform, "Label").AddComponent<UILabel>();
        AddChild(dialog.transform, "Button - Yes").AddComponent<UIButton>();
        AddChild(dialog.transform, "Button - No").AddComponent<UIButton>();
        dialog.AddComponent<T>();
    }

    /// <summary>The dialog named error, network, yesno or review.</summary>
    public static GameObject Dialog(string name)
    {
        // GameObject.Find returns only active objects, which the "Dialogs" root stays, while
        // FindChild also finds hidden children, so hidden dialogs are reachable.
        return GameObject.Find("Dialogs").transform.FindChild(dialogObjects[name]).gameObject;
    }

    public static void Run(string line)
    {
        // Splits into at most three words and drops empty entries, so the third keeps its spaces:
        // "show error Download failed" gives text "Download failed".
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        // A blank or all-space line has no words and does nothing.
        switch (words.Length > 0 ? words[0] : "")
        {
            case "":
                break;
            case "scene":
                // Rebuilds the same objects whatever the scene name, keeping the current game id.
                Load(words[1], Advertisement.gameId);
                break;
            case "show":
                Show(words[1], words.Length > 2 ? words[2] : "");
                break;
            case "click":
                Click(words[1], words[2]);
                break;
            case "state":
                PrintState();
                break;
            case "config":
                // Without a font word the current font is kept.
                PrintConfig(words.Length > 1 ? words[1] : null);
                break;
            case "ready":
                Advertisement.readyZones.Add(words[1]);
                break;
            case "ad":
                // Any word other than "rewarded" shows a plain ad.
                ShowAd(words[1] == "rewarded", words.Length > 2 ? words[2] : "");
                break;
            default:
                Console.WriteLine("Commands: scene NAME, show DIALOG TITLE|TEXT, click DIALOG yes|no, state, config [FONT], ready ZONE, ad rewarded|plain [skip|fail]");
                break;
        }
    }

    /// <summary>Game code's way to show a dialog: its text first, then SetActive(true).</summary>
    private static void Show(string name, string text)
    {
        GameObject dialog = Dialog(name);
        DialogHandler handler = dialog.GetComponent<DialogHandler>();
        // Splits at the first '|' only: "Oops|Try later" gives title "Oops" and text "Try later".
        string[] parts = text.Split('|', 2);
        // GetComponent matches any component assignable to DialogHandler.
        if (parts.Length == 2 && handler != null)
        {
            handler.SetText(parts[0], parts[1]);
        }
        else if (name == "error")
        {
            // An error with no '|' puts the whole text into the handler's Text. Other dialogs
            // without a '|' keep their old labels.
            dialog.GetComponent<DialogErrorHandler>().Text = text;
        }
        // Comes after the text, so a handler's first Awake and OnEnable already see it.
        dialog.SetActive(true);
    }

    /// <summary>The player's click reaches a button only while its dialog shows.</summary>
    private static void Click(string name, string button)
    {
        GameObject dialog = Dialog(name);
        if (!dialog.activeInHierarchy)
        {
            Console.WriteLine(name + " does not show.");
            return;
        }
        // Any word other than "yes" clicks No. OnClick runs the delegates the handler added to
        // that button.
        dialog.transform.FindChild(button == "yes" ? "Button - Yes" : "Button - No").GetComponent<UIButton>().OnClick();
    }

    private static void PrintState()
    {
        foreach (string name in dialogObjects.Keys)
        {
            Transform dialog = Dialog(name).transform;
            // Uses activeSelf, so a dialog counts as shown even if an ancestor is inactive.
            if (dialog.gameObject.activeSelf)
            {
                Console.WriteLine("shows: " + name + " \"" + dialog.FindChild("TitleLabel").GetComponent<UILabel>().text
                    + "\" \"" + dialog.FindChild("Label").GetComponent<UILabel>().text + "\"");
            }
        }
        Console.WriteLine("IsDialogPopedUp: " + DialogHandler.IsDialogPopedUp());
        Console.WriteLine("gesture input: " + (IT_GestureEx.DisableUserInteraction ? "off" : "on"));
        // Find returns null, and this line throws, if Splash or its root is inactive.
        Console.WriteLine("Splash enabled: " + GameObject.Find("Prerequisite/Splash").GetComponent<Splash>().enabled);
        Console.WriteLine("top camera enabled: " + GlobalObjectUtilities.UITopCamera.enabled);
    }

    /// <summary>Prints the build configuration; a font name swaps GartaLinFont first.</summary>
    private static void PrintConfig(string font)
    {
        if (font != null)
        {
            // The new font is assigned before the values are printed.
            GartaLinConfig.GartaLinFont = new Font(font);
        }
        Console.WriteLine("Product: " + GartaLinConfig.Product + ", AR_Mode: " + GartaLinConfig.AR_Mode);
        Console.WriteLine("ProductName: " + GartaLinConfig.ProductName);
        Console.WriteLine("AppVersion: " + GartaLinConfig.AppVersion);
        Console.WriteLine("AssetBundleAddress: " + GartaLinConfig.AssetBundleAddress);
        Console.WriteLine("AssetBundleVersion: " + GartaLinConfig.AssetBundleVersion);
        Console.WriteLine("ProductConfigXmlUrl: " + GartaLinConfig.ProductConfigXmlUrl);
        Console.WriteLine("DefaultObjConfigXmlUrl: " + GartaLinConfig.DefaultObjConfigXmlUrl);
        Console.WriteLine("ImageTargetConfigXmlUrl: " + GartaLinConfig.ImageTargetConfigXmlUrl);
    }

    /// <summary>The player's ad ends with Finished, or as skip or fail says.</summary>
    private static void ShowAd(bool rewarded, string ending)
    {
        // Applies only to the next Advertisement.Show, which resets it to Finished. For example,
        // "ad plain skip" sets Skipped for that one ad.
        Advertisement.nextResult = ending == "skip" ? ShowResult.Skipped : ending == "fail" ? ShowResult.Failed : ShowResult.Finished;
        UnityAds unityAds = GameObject.Find("UnityAds").GetComponent<UnityAds>();
        if (rewarded)
        {
            // Only the rewarded path takes a result listener, which here prints the result.
            unityAds.ShowAd(true, result => Console.WriteLine("listener: " + result));
        }
        else
        {
            unityAds.ShowAd(false);
        }
        // PlayerPrefs.GetString gives "" for a key never saved, so an empty view time means no ad
        // counted.
        Console.WriteLine("view time: " + PlayerPrefs.GetString(UnityAds.key_AdsViewDateTime));
    }
}
