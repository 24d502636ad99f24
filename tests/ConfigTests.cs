/*
 * Checks the build configuration values the config command prints, after it first swaps the font.
 * It also turns off parallel test runs, because the engine objects, scene roots and preferences
 * the tests share are static.
 */
using Xunit;

// The engine stand-in's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConfigTests
{
    [Fact]
    public void DinoAppBFrameMarkersBuildYieldsItsNameVersionAndAddresses()
    {
        // The font setter logs a warning, and Object.ToString formats the font as its name
        // followed by its type in parentheses.
        string output = Output.Of(() => Program.Run("config Arial"));

        Assert.Contains("Warning: GartaLinFont:Arial (UnityEngine.Font)", output);
        Assert.Equal("DinoApp_B", GartaLinConfig.ProductName);
        Assert.Equal(4.0f, GartaLinConfig.AppVersion);
        Assert.Equal("https://assets.example/GartaLin/DinoApp_B/Android/", GartaLinConfig.AssetBundleAddress);
        Assert.Equal("v13.0", GartaLinConfig.AssetBundleVersion);
        string versionAddress = "https://assets.example/GartaLin/DinoApp_B/Android/v13.0/";
        Assert.Equal(versionAddress + "ProductConfigurations.xml", GartaLinConfig.ProductConfigXmlUrl);
        Assert.Equal(versionAddress + "DefaultObjectConfigurations.xml", GartaLinConfig.DefaultObjConfigXmlUrl);
        Assert.Equal(versionAddress + "ImageTargetConfigurations.xml", GartaLinConfig.ImageTargetConfigXmlUrl);
    }
}
