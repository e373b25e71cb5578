using System.IO;
using Xunit;

/// <summary>J1-J5: loading the save, the language, the loading screen and the start of the battle.</summary>
public class StartupTests : GameTest
{
	[Fact]
	public void NewPlayerPicksEnglishAndReachesTheMainScreen()
	{
		Start();
		string language = Run("wait 1", "show");
		Assert.Contains("[Btn_EN]", language);
		Assert.Contains("[Btn_ID] (disabled)", language);

		string main = Run("click Btn_EN", "wait 5", "show");
		Assert.Contains("Lb_Coin: 110", main);
		Assert.Equal(MFDefine.LANGUAGE.EN, PlayerManager.PlayerAsset.Language);
		Assert.True(File.Exists(Path.Combine(DataDir, PlayerManager.MAIN_FILE)));
	}
}
