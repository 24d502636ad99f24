/*
 * Tests the scene's UnityAds component against the ad library's ready zones and preset results. A
 * ready rewarded ad saves a view time and passes its result to the listener, and a rewarded ad
 * that is not ready fails at once without showing. A plain ad shows only when the "video" zone is
 * ready, and a game id that does not fit the build is logged while the scene loads. All these
 * cases rest on static state that the constructor resets.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The UnityAds component of the example's scene on the Unity Ads stand-in.</summary>
public class AdsTests
{
    private readonly UnityAds unityAds;

    /// <summary>
    /// xUnit builds a new instance for each test, so this resets the scene, the ready zones and the
    /// saved view time before every test.
    /// </summary>
    public AdsTests()
    {
        Program.Load("Prerequisite", "DINOAPP_B_FRAMEMARKERS_GAME_ID");
        unityAds = GameObject.Find("UnityAds").GetComponent<UnityAds>();
        Advertisement.readyZones.Clear();
        PlayerPrefs.SetString("AdsViewDateTimeDinoApp_BFrameMarkers", "");
    }

    [Fact]
    public void ReadyRewardedAdSavesTheViewTimeAndPassesASkipToTheListener()
    {
        Advertisement.readyZones.Add("rewardedVideo");
        Advertisement.nextResult = ShowResult.Skipped;
        ShowResult? heard = null;

        unityAds.ShowAd(true, result => heard = result);

        Assert.Equal(ShowResult.Skipped, heard);
        Assert.NotEqual("", PlayerPrefs.GetString("AdsViewDateTimeDinoApp_BFrameMarkers"));
    }

    [Fact]
    public void RewardedAdNotReadyFailsAtOnceAndSavesNothing()
    {
        Advertisement.readyZones.Add("video");
        ShowResult? heard = null;

        // Output.Of captures the log, so a missing "Unity Ads: ad" line proves Show was never
        // called.
        string output = Output.Of(() => unityAds.ShowAd(true, result => heard = result));

        Assert.Equal(ShowResult.Failed, heard);
        Assert.DoesNotContain("Unity Ads: ad", output);
        Assert.Equal("", PlayerPrefs.GetString("AdsViewDateTimeDinoApp_BFrameMarkers"));
    }

    [Fact]
    public void PlainAdShowsOnlyWhenTheVideoZoneIsReady()
    {
        Advertisement.readyZones.Add("rewardedVideo");
        // Only "rewardedVideo" is ready here, so a plain ad prints nothing.
        string output = Output.Of(() => unityAds.ShowAd(false));
        Assert.Equal("", output);
        Assert.Equal("", PlayerPrefs.GetString("AdsViewDateTimeDinoApp_BFrameMarkers"));

        Advertisement.readyZones.Add("video");
        output = Output.Of(() => unityAds.ShowAd(false));
        Assert.Contains("Unity Ads: ad in zone video shown", output);
        Assert.NotEqual("", PlayerPrefs.GetString("AdsViewDateTimeDinoApp_BFrameMarkers"));
    }

    [Fact]
    public void GameIdThatDoesNotFitTheBuildIsLogged()
    {
        // The check runs while Load adds the UnityAds component, so its log appears in Load's
        // output.
        string wrong = Output.Of(() => Program.Load("Prerequisite", "DINOAPP_C_FRAMEMARKERS_GAME_ID"));
        string right = Output.Of(() => Program.Load("Prerequisite", "DINOAPP_B_FRAMEMARKERS_GAME_ID"));

        Assert.Contains("Error: Must Change Unity Ads gameId........", wrong);
        Assert.DoesNotContain("Must Change", right);
    }
}
