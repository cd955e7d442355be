/*
 * Tests of the Menu scene. They check the layout after each slide or fade (Play, settings and
 * store pages, positions in screen fractions), the page state kept in GameManagerNew, the sound
 * toggle, and the store's buttons and purchases. Product ids come from
 * OBMENOInApps.Instance.allSkus. Ownership is set up through PlayerPrefs or GoogleIAB.owned before
 * loading, and the results are read back from prefs, button visibility and printed lines tagged
 * "[billing]", "[ads]" and "[open]".
 */
using UnityEngine;
using Xunit;

public class MenuTests : Fresh
{
	/// <summary>
	/// The buttons map to products as follows: Buy1 and removeadds_btn buy skus[0], Buy2 buys
	/// skus[1], Buy3 buys skus[3], and Buy4 buys skus[2].
	/// </summary>
	static readonly string[] skus = OBMENOInApps.Instance.allSkus;

	[Fact]
	public void MenuSlidesInShowsCoinsAfterASecondAndAsksForTheMenuAd()
	{
		Do("pref TotalScore 250", "load Menu", "wait 1.4");
		// The coin count is still blank at 1.4 s and is filled by 3.6 s.
		Assert.Equal("", Named("MoneyAvail").guiText.text);
		Do("wait 2.2");
		Assert.Equal("250", Named("MoneyAvail").guiText.text);
		Assert.Equal("$", Named("DollarSign").guiText.text);
		Assert.Contains("[ads] MENU ad", Printed);
		Near(0.8f, At("Play").x);
		Near(0.05f, At("setting_btn").x);
		Near(0.93f, At("store_btn").y);
		Near(0.035f, At("MGamesMenu").y);
		Near(0.93f, At("RateUS_btn").y);
		Near(0.78f, At("removeadds_btn").x);
		Near(0.03f, At("Title").x);
		Near(0.878f, At("upperstrip").y);
		Near(0, At("downstrip").y);
	}

	[Fact]
	public void SettingsSlideInAndHomeBringsTheMenuBack()
	{
		Do("load Menu", "wait 3.5", "tap setting_btn", "wait 2.1");
		Assert.Equal(PageState.SETTING, GameManagerNew.Instance.currentState);
		Near(0.17f, At("HomeSet").x);
		Near(0.05f, At("SoundSet").y);
		Near(0.7f, At("MGamesSet").x);
		Near(0.4f, At("promo_btn").x);
		// On the settings page, Play has slid off to x 1.2. Home brings it back to 0.8 and sends
		// HomeSet off to -0.5.
		Near(1.2f, At("Play").x);
		Do("tap HomeSet", "wait 3.5");
		Assert.Equal(PageState.MAIN_MENU, GameManagerNew.Instance.currentState);
		Near(-0.5f, At("HomeSet").x);
		Near(0.8f, At("Play").x);
	}

	[Fact]
	public void EscapeLeavesSettingsAndStoreForTheMenuAndDoesNothingOnTheMenu()
	{
		// Escape on the main menu leaves both the state and the layout unchanged.
		Do("load Menu", "wait 3.5", "key Escape", "wait 0.5");
		Assert.Equal(PageState.MAIN_MENU, GameManagerNew.Instance.currentState);
		Near(0.8f, At("Play").x);
		Do("tap setting_btn", "wait 2.1", "key Escape", "wait 3.5");
		Assert.Equal(PageState.MAIN_MENU, GameManagerNew.Instance.currentState);
		Near(-0.5f, At("HomeSet").x);
		Near(0.8f, At("Play").x);
		Do("tap store_btn", "wait 2.1", "key Escape", "wait 3.5");
		Assert.Equal(PageState.MAIN_MENU, GameManagerNew.Instance.currentState);
		Near(0, Named("NoAdds").guiTexture.color.a);
		Near(-0.2f, At("Buy1").y);
		Near(0.8f, At("Play").x);
	}

	[Fact]
	public void SoundButtonStartsOnThenEachTapFlipsVolumeTextureAndStoredSetting()
	{
		Do("load Menu", "wait 3.5", "tap setting_btn", "wait 2.1");
		SoundOnOff sound = Named("SoundSet").GetComponent<SoundOnOff>();
		// On the first visit the stored setting is "On" at volume 1. Assert.Same checks that the
		// exact texture object is the one shown.
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, AudioListener.volume);
		Do("tap SoundSet");
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Same(sound.OffTexture, Named("SoundSet").guiTexture.texture);
		Do("tap SoundSet");
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Same(sound.onTexture, Named("SoundSet").guiTexture.texture);
	}

	[Fact]
	public void StoreFadesInAfterCheckingLocksAndHomeBringsTheMenuBack()
	{
		// With NoAds already owned, opening the store hides Buy1. UnlockCnL fades to 1 and
		// black_bg to 0.45.
		Do("pref NoAds true", "load Menu", "wait 3.5", "tap store_btn", "wait 2.1");
		Assert.Equal(PageState.STORE, GameManagerNew.Instance.currentState);
		Assert.False(Named("Buy1").activeInHierarchy);
		Near(1, Named("UnlockCnL").guiTexture.color.a);
		Near(0.45f, Named("black_bg").guiTexture.color.a);
		Near(0.04f, At("Buy2").y);
		Near(0.17f, At("HomeStore").x);
		Near(1.2f, At("Play").x);
		Do("tap HomeStore", "wait 3.5");
		Assert.Equal(PageState.MAIN_MENU, GameManagerNew.Instance.currentState);
		Near(0, Named("UnlockCnL").guiTexture.color.a);
		Near(-0.2f, At("Buy2").y);
		Near(0.8f, At("Play").x);
	}

	[Fact]
	public void InitTweenStoreOpensStraightIntoTheStore()
	{
		// A value of "Store" opens the store within 2.5 s without a tap and is reset to empty.
		MenuHandler.InitTween = "Store";
		Do("load Menu", "wait 2.5");
		Assert.Equal(PageState.STORE, GameManagerNew.Instance.currentState);
		Assert.Equal("", MenuHandler.InitTween);
		Near(1, Named("NoAdds").guiTexture.color.a);
		Near(0.04f, At("Buy3").y);
		Near(1.2f, At("Play").x);
		Near(0.878f, At("upperstrip").y);
	}

	[Fact]
	public void BuyButtonsBuyTheirProductsAndAnUnpaidPurchaseQueriesTheInventory()
	{
		Do("load Menu", "wait 3.5", "tap store_btn", "wait 2.1", "tap Buy1", "tap Buy2", "tap Buy3", "tap Buy4");
		string[] lines = Printed.Split('\n');
		string[] bought = System.Array.FindAll(lines, l => l.StartsWith("[billing] purchase"));
		// A line reads "[billing] purchase <sku>: ...". Word 2, with its trailing colon trimmed,
		// is the sku, in tap order.
		Assert.Equal(new[] { skus[0], skus[1], skus[3], skus[2] }, System.Array.ConvertAll(bought, l => l.Split(' ')[2].TrimEnd(':')));
		// No product is owned, so each of the four purchases leads to an inventory query reporting
		// 0 purchases, and every button stays visible.
		Assert.Equal(4, System.Array.FindAll(lines, l => l.StartsWith("queryInventorySucceededEvent. total purchases: 0, total skus: 3")).Length);
		Assert.True(Named("Buy1").activeInHierarchy && Named("Buy2").activeInHierarchy && Named("Buy3").activeInHierarchy && Named("Buy4").activeInHierarchy);
	}

	[Fact]
	public void AnOwnedProductIsRestoredByTheInventoryAndHidesItsButtons()
	{
		// Owning skus[2], the product behind Buy4, restores all five crocodiles and 15 levels, and
		// so hides Buy2, Buy3 and Buy4.
		GoogleIAB.owned.Add(skus[2]);
		Do("load Menu", "wait 3.5", "tap store_btn", "wait 2.1", "tap Buy4");
		for (int i = 1; i <= 5; i++)
			Assert.Equal(1, PlayerPrefs.GetInt("CrocUStatus" + i));
		Assert.Equal(15, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.True(Named("Buy1").activeInHierarchy);
		Assert.False(Named("Buy2").activeInHierarchy || Named("Buy3").activeInHierarchy || Named("Buy4").activeInHierarchy);
	}

	[Theory]
	[InlineData("NoAds", "Buy1")]
	[InlineData("Crocs", "Buy2")]
	[InlineData("Levels", "Buy3")]
	[InlineData("Crocs Levels", "Buy2 Buy3 Buy4")]
	public void CheckLocksHidesTheButtonsOfWhatIsOwned(string owned, string hidden)
	{
		// Each owned word is written into the prefs, and checkLocks is called directly. Owning
		// both Crocs and Levels hides Buy4 as well.
		if (owned.Contains("NoAds"))
			PlayerPrefs.SetString(gameEnum.NoAds, "true");
		for (int i = 1; i <= 5 && owned.Contains("Crocs"); i++)
			PlayerPrefs.SetInt("CrocUStatus" + i, 1);
		if (owned.Contains("Levels"))
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 15);
		Do("load Menu", "wait 0.1");
		JStore.jstoreObj.checkLocks();
		for (int i = 1; i <= 4; i++)
			Assert.Equal(!hidden.Contains("Buy" + i), Named("Buy" + i).activeInHierarchy);
	}

	[Fact]
	public void RemoveAdsBuysTheFirstProduct()
	{
		Do("load Menu", "wait 3.5", "tap removeadds_btn");
		Assert.Contains("[billing] purchase " + skus[0] + ":", Printed);
	}

	[Fact]
	public void MoreGamesAsksTheAdsManagerAndRateUsOpensTheStorePage()
	{
		// The two more-games buttons each print one ads line. Rate Us prints an [open] line for
		// the store page.
		Do("load Menu", "wait 3.5", "tap MGamesMenu", "tap RateUS_btn", "tap setting_btn", "wait 2.1", "tap MGamesSet");
		Assert.Equal(2, Count("[ads] more games"));
		Assert.Contains("[open] https://play.google.com/store/apps/details?id=", Printed);
	}

	[Fact]
	public void PlayCountsAndLoadsTheCrocodileSelection()
	{
		// Fresh does not reset this static, so the test compares against the value it had before.
		int before = GameManagerNew.unLockCrocodileCount;
		Do("load Menu", "wait 3.5", "tap Play");
		Assert.Equal(before + 1, GameManagerNew.unLockCrocodileCount);
		Assert.Equal(PageState.CROC_SELECTION, GameManagerNew.Instance.currentState);
		Assert.Equal("CrocSelection", Application.loadedLevelName);
	}
}
