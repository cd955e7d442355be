/*
 * Runs xUnit scenarios against the crocodile selection, menu and loading scenes. Each test scripts
 * input as strings passed to Do (load a scene, wait seconds, tap or press a key, set a PlayerPrefs
 * value), then checks positions, animations, GUI text, PlayerPrefs and static game state through
 * Named, At and the Printed log. Several tests rely on statics that are not reset per scene, so
 * they read or set those values themselves.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : Fresh
{
	[Fact]
	public void NextAndPrevPageThroughTheCrocodilesWithinOneToFive()
	{
		Do("load CrocSelection", "wait 1.5");
		Near(57.53f, At("Croc1").y);
		Assert.True(Named("Croc1").animation.IsPlaying("biteLow"));
		Near(0.1f, Named("Croc1").animation["biteLow"].speed);
		// From the first crocodile, Prev does not move the selector, so Prev then Next lands on
		// slot 2. Croc1 drops back to 57 and Croc2 is raised instead.
		Do("tap PrevButton", "tap NextButton", "wait 2");
		Assert.Equal(At("Pos2"), At("Selector"));
		Near(57, At("Croc1").y);
		Near(57.53f, At("Croc2").y);
		Assert.True(Named("Lock").guiTexture.enabled);
		Assert.Equal("Cost :$2500", Named("PriceLable").guiText.text);
		Assert.True(Named("BuyButn").activeInHierarchy);
		// Four more Nexts from slot 2 would reach slot 6, but the selector stops at Pos5 and the
		// Next button hides.
		Do("tap NextButton", "tap NextButton", "tap NextButton", "tap NextButton", "wait 4");
		Assert.Equal(At("Pos5"), At("Selector"));
		Assert.Equal("Cost :$10000", Named("PriceLable").guiText.text);
		Assert.False(Named("NextButton").guiTexture.enabled);
	}

	[Fact]
	public void BuyingPaysThePriceWithExactlyEnoughCoinsAndNothingHappensWithout()
	{
		// Two Nexts select crocodile 3, whose price is 4000, so 3999 coins is one short and the
		// buy must change nothing.
		Do("pref TotalScore 3999", "load CrocSelection", "wait 0.1", "tap NextButton", "tap NextButton", "tap BuyButn");
		Assert.Equal(3999, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("CrocUStatus3"));
		// With exactly 4000 the whole balance is spent, leaving 0, and CrocUStatus3 becomes 1 to
		// mark the crocodile owned.
		Do("pref TotalScore 4000", "tap BuyButn");
		Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("CrocUStatus3"));
		Assert.False(Named("Lock").guiTexture.enabled);
		Assert.Equal("", Named("PriceLable").guiText.text);
		Assert.False(Named("BuyButn").activeInHierarchy);
	}

	[Fact]
	public void CrocodileOneNeverShowsAPriceOrLock()
	{
		Do("load CrocSelection", "wait 0.1", "tap NextButton", "tap PrevButton");
		Assert.False(Named("Lock").guiTexture.enabled);
		Assert.Equal("", Named("PriceLable").guiText.text);
		Assert.False(Named("BuyButn").activeInHierarchy);
	}

	[Fact]
	public void ChoosingAnOwnedCrocodileLoadsLevelSelectionThroughTheLoadingScene()
	{
		// The level counter is static and carries over between tests, so it is read first and the
		// test checks an increase of exactly one.
		int before = GameManagerNew.unLockLevelCount;
		// Setting CrocUStatus2 to 1 beforehand makes crocodile 2 owned when the scene loads.
		Do("pref CrocUStatus2 1", "load CrocSelection", "wait 0.1", "tap NextButton", "tap HiddenSelector");
		Assert.Equal("Croc2", SelectMe.SelectedCroc);
		Assert.Equal("LevelSelection", global::Loading.LevelToGo);
		Assert.Equal(before + 1, GameManagerNew.unLockLevelCount);
		Assert.Equal(PageState.LEVEL_SELECTION, GameManagerNew.Instance.currentState);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void ChoosingALockedCrocodileOpensTheMenuInTheStore()
	{
		// Crocodile 2 is chosen here without the ownership pref, so the choice goes to the store
		// instead.
		Do("load CrocSelection", "wait 0.1", "tap NextButton", "tap HiddenSelector", "wait 2.5");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(PageState.STORE, GameManagerNew.Instance.currentState);
		Near(0.04f, At("Buy1").y);
	}

	[Fact]
	public void BackAndEscapeReturnToTheMenuAndUnlockAllBuysAllCrocodiles()
	{
		Do("load Menu", "wait 3.5", "tap Play", "key Escape");
		Assert.Equal("Menu", Application.loadedLevelName);
		Do("wait 3.5", "tap Play", "tap UnlockAllCrocsBtn");
		// The unlock-all button starts a billing purchase for the second entry in allSkus.
		Assert.Contains("[billing] purchase " + OBMENOInApps.Instance.allSkus[1] + ":", Printed);
		Do("tap Back");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(PageState.MAIN_MENU, GameManagerNew.Instance.currentState);
	}

	[Fact]
	public void LoadingPlaysItsSoundFillsTheBarThenLoadsTheNextSceneWhileTheCrocodileSwimsAndBites()
	{
		// The destination is set before the scene loads, since the loading scene reads it to pick
		// what to load next.
		global::Loading.LevelToGo = "LevelSelection";
		Do("load Loading", "wait 1");
		Assert.Contains("[sound] LoadingSound", Printed);
		Near(-3, At("LoadingCroc").x);
		Assert.True(Named("LoadingCroc").animation.IsPlaying("swim"));
		Do("wait 1.5");
		Assert.Equal(At("CrocTarget"), At("LoadingCroc"));
		Assert.True(Named("LoadingCroc").animation.IsPlaying("biteLow"));
		Near(0.3f, Named("LoadingCroc").animation["biteLow"].speed);
		// At 5.5 seconds the loading scene is still shown. The next scene only appears by 9.5
		// seconds.
		Do("wait 3");
		Assert.Equal("Loading", Application.loadedLevelName);
		Do("wait 4");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}
}
