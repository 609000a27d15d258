/*
 * Checks localized terms, the TestLocalization component that switches language on a timer, and
 * the right-to-left fix that Arabic turns on.
 */
using I2.Loc;
using UnityEngine;
using Xunit;

public class LocalizationTests : EngineTest
{
	[Fact]
	public void TermReadsItsTextAndAnUnknownTermGivesNone()
	{
		Assert.Equal("Castle", ScriptLocalization.CastleBuildingName);
		Assert.Equal(string.Empty, ScriptLocalization.Get("NoSuchTerm"));
	}

	[Fact]
	public void TestLocalizationSwitchesEnglishAndRomanianEveryThreeSeconds()
	{
		Add<TestLocalization>();
		// The switch fires after 3 s, so 3.5 s gives one switch to Romanian and 3 more seconds
		// switch back.
		EngineLoop.Run(3.5f);
		Assert.Equal("Romanian", LocalizationManager.CurrentLanguage);
		Assert.Equal("Castel", ScriptLocalization.CastleBuildingName);
		EngineLoop.Run(3f);
		Assert.Equal("English", LocalizationManager.CurrentLanguage);
	}

	[Fact]
	public void RightToLeftLanguageTurnsOnTheFix()
	{
		Assert.False(LocalizationManager.IsRight2Left);
		LocalizationManager.CurrentLanguage = "Arabic";
		Assert.True(LocalizationManager.IsRight2Left);
		Assert.Equal("leveL", ScriptLocalization.Level);
		// The fix reverses word order and the letters of words but keeps the digits in order:
		// "Level 12" becomes "12 leveL".
		Assert.Equal("12 leveL", LocalizationManager.ApplyRTLfix("Level 12"));
	}
}
