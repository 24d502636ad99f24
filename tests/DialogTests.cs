/*
 * Drives the dialogs through the example's own commands, as the player would, and checks which
 * dialogs show, their labels, the gesture-input flag, the Splash and top camera, and quitting. It
 * checks which dialogs hide which others, and when gesture input stays off after a dialog closes.
 * The constructor reloads the scene, so every test starts with all dialogs hidden.
 */
using GartaLin;
using UnityEngine;
using Xunit;

/// <summary>The dialogs as the player meets them: the example's scene, shown and clicked by its commands.</summary>
public class DialogTests
{
    /// <summary>
    /// Load clears the previous test's roots and builds fresh dialogs.
    /// </summary>
    public DialogTests()
    {
        Program.Load("Prerequisite", "DINOAPP_B_FRAMEMARKERS_GAME_ID");
    }

    private static bool Shows(string dialog)
    {
        // activeSelf is the flag SetActive changes, so this reads it directly.
        return Program.Dialog(dialog).activeSelf;
    }

    private static string Label(string dialog, string label)
    {
        return Program.Dialog(dialog).transform.FindChild(label).GetComponent<UILabel>().text;
    }

    [Fact]
    public void ErrorHidesOtherDialogsButTheNetworkWarningWhichKeepsGestureInputOffAfterItAndQuitsOnYes()
    {
        Program.Run("show network Offline|No network");
        Program.Run("show yesno Sure?|Really");
        // Has no '|', so the whole text goes into the error's Label.
        Program.Run("show error Download failed");

        Assert.True(Shows("error"));
        Assert.Equal("Download failed", Label("error", "Label"));
        Assert.True(Shows("network"));
        Assert.False(Shows("yesno"));
        Assert.False(GameObject.Find("Prerequisite/Splash").GetComponent<Splash>().enabled);
        Assert.True(IT_GestureEx.DisableUserInteraction);

        Program.Run("click error no");
        Assert.False(Shows("error"));
        // The network warning still shows, so gesture input stays off after the error closes.
        Assert.True(IT_GestureEx.DisableUserInteraction);

        bool quit = false;
        Application.quitting += () => quit = true;
        // With a '|', the error takes a title and text through SetText instead.
        Program.Run("show error Oops|Try later");
        Assert.Equal("Oops", Label("error", "TitleLabel"));
        Program.Run("click error yes");
        Assert.True(quit);
    }

    [Fact]
    public void NetworkWarningHidesTheErrorAndNoClosesIt()
    {
        Program.Run("show error Oops|Try later");
        Program.Run("show network Offline|No network");

        Assert.False(Shows("error"));
        Assert.True(Shows("network"));
        Assert.True(DialogHandler.IsDialogPopedUp());

        Program.Run("click network no");
        Assert.False(Shows("network"));
        Assert.False(DialogHandler.IsDialogPopedUp());
        Assert.False(IT_GestureEx.DisableUserInteraction);
    }

    [Fact]
    public void YesNoTakesItsTextBeforeItWasEverShownAndLeavesOtherDialogsOpen()
    {
        Program.Run("show network Offline|No network");
        // The yes/no dialog is shown for the first time here, so its text must come through
        // SetText before its Awake has ever run.
        Program.Run("show yesno Sure?|Really");

        Assert.Equal("Sure?", Label("yesno", "TitleLabel"));
        Assert.Equal("Really", Label("yesno", "Label"));
        Assert.True(Shows("network"));

        Program.Run("click yesno no");
        Assert.False(Shows("yesno"));
    }

    [Fact]
    public void ReviewTurnsTheTopCameraOnIsNotCountedAndEitherButtonHidesIt()
    {
        Program.Run("show review");

        Assert.True(IT_GestureEx.DisableUserInteraction);
        Assert.True(GlobalObjectUtilities.UITopCamera.enabled);
        // The review dialog turns gesture input off and the top camera on, yet IsDialogPopedUp
        // stays false.
        Assert.False(DialogHandler.IsDialogPopedUp());

        Program.Run("click review yes");
        Assert.False(Shows("review"));
        Assert.False(IT_GestureEx.DisableUserInteraction);
        Assert.False(GlobalObjectUtilities.UITopCamera.enabled);

        Program.Run("show review");
        Program.Run("click review no");
        Assert.False(Shows("review"));
    }
}
