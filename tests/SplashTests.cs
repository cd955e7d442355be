/*
 * Runs xUnit scenarios for the splash scene: the full-screen promo image and its close button,
 * opening its link, and Play Games sign-in and achievements. Tests alter LoadXML and GSConfig
 * statics between Do steps to force each branch before the scene's timed logic runs.
 */
using UnityEngine;
using Xunit;

public class SplashTests : Fresh
{
	static GameObject Promo()
	{
		// The promo object has no fixed name, so it is found by the texture it displays.
		return Engine.objects.Find(o => o.guiTexture && o.guiTexture.texture == LoadXML.promoImage);
	}

	[Fact]
	public void ThePromoImageStaysUntilItsCloseButtonLoadsTheMenuAndItsLinkOpensOnATap()
	{
		Do("load Splash", "wait 2");
		Assert.Equal(new Rect(0, 0, 1280, 800), Named("SplashScreen").guiTexture.pixelInset);
		Assert.True(LoadXML.ForMobile);
		Assert.Equal(1, LoadXML.promoImage.width);
		Assert.Equal(new Rect(0, 0, 1280, 800), Promo().guiTexture.GetScreenRect());
		Assert.True(Named("CloseBtn").guiTexture.enabled);
		Assert.Equal("Splash", Application.loadedLevelName);
		Do("tap " + Promo().name);
		Assert.Contains("[open] " + LoadXML.imgLinkTo, Printed);
		// Only links containing "referrer" are opened. A later test covers a link without one.
		Assert.Contains("referrer", LoadXML.imgLinkTo);
		Do("tap CloseBtn");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.False(Engine.objects.Exists(o => o.name == "SplashScreen"));
	}

	[Fact]
	public void WithNoPromoImageTheMenuLoadsAtOnce()
	{
		Do("load Splash");
		// The promo image is cleared after the load but before any wait, so the splash sees no
		// image and goes to the menu.
		LoadXML.promoImage = null;
		Do("wait 0.02");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ALinkWithoutReferrerIsNotOpened()
	{
		Do("load Splash");
		LoadXML.imgLinkTo = "https://example.com/promo";
		Do("wait 0.1");
		Do("tap " + Promo().name);
		Assert.DoesNotContain("[open]", Printed);
	}

	[Fact]
	public void SignInSucceedsOnTheMobileBuildAndStopsListeningWhenTheSplashGoes()
	{
		// The sign-in flag is static, so it is cleared first and the test sees only this run's
		// sign-in.
		GSConfig.isSignG = false;
		Do("load Splash", "wait 0.1");
		Assert.True(GSConfig.isSignG);
		Do("tap CloseBtn");
		GSConfig.isSignG = false;
		// The splash is gone by now, so a new authentication no longer sets the flag.
		PlayGameServices.authenticate();
		Assert.False(GSConfig.isSignG);
	}

	[Fact]
	public void AchievementsUnlockAtEveryLevelThresholdReached()
	{
		Do("load Splash", "pref Level 6");
		GSConfig.checkAchievments();
		// Level 6 reaches only the first three achievement thresholds. Level 15 then also unlocks
		// the fifth.
		Assert.Equal(new[] { true, true, true, false, false }, System.Array.ConvertAll(new[] { 1, 2, 3, 4, 5 }, n => Printed.Contains("[achievement] ACHIEVEMENT_ID_" + n)));
		Do("pref Level 15");
		GSConfig.checkAchievments();
		Assert.Contains("[achievement] ACHIEVEMENT_ID_5", Printed);
	}

	[Fact]
	public void WithoutTheMobileBuildNeitherSignInNorAchievementsHappen()
	{
		GSConfig.isSignG = false;
		Do("load Splash", "pref Level 15");
		// Turning off the mobile flag after load but before the first wait keeps the splash from
		// signing in.
		LoadXML.ForMobile = false;
		Do("wait 0.1");
		GSConfig.checkAchievments();
		Assert.False(GSConfig.isSignG);
		Assert.DoesNotContain("[sign-in]", Printed);
		Assert.DoesNotContain("[achievement]", Printed);
	}
}
