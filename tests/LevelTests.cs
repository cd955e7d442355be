/*
 * Tests of the in-level scene, driven through Fresh's text commands (pref, load, wait, tap, touch,
 * key, axis, stay, hit) and checked against scene objects, the static flags of Controller,
 * GameManager and TimeManager, and lines printed to the console. Most tests begin with Play, which
 * reaches Level 3 with its task pop-up closed, so time runs at scale 1 and the crocodile can act.
 * Statics that the scene reads, such as GameManager.TargetRef or LevelCompleted, are set before
 * the load command so the loaded scene picks them up.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Fresh
{
	/// <summary>Level 3, its task pop-up closed.</summary>
	void Play()
	{
		// The task pop-up appears between 0.9 and 1.1 s after the load, as the level 4 test shows,
		// so the 1.1 s wait leaves it on screen for TaskClose to close.
		Do("pref Level 3", "load Level", "wait 1.1", "tap TaskClose");
	}

	static GameObject Croc { get { return Named("Crocodile"); } }

	[Fact]
	public void LevelOneTutorialWalksThroughTheControlsThenShowsTheTask()
	{
		// Set before loading, so the task text reads "Kill 12 people".
		GameManager.TargetRef = 12;
		Do("pref Level 1", "load Level", "wait 1.9");
		Assert.False(Named("HelpObjects").activeInHierarchy);
		Do("wait 0.2");
		Assert.True(Named("HelpObjects").activeInHierarchy && Named("HelpScreen0").guiTexture.enabled);
		// While the tutorial runs, the highlighted control sits at z 2 and TimeManager.timerfalse
		// is true. Closing the task clears the flag again.
		Near(2, At("AttackButn").z);
		Assert.True(TimeManager.timerfalse);
		string[] controls = { "AttackButn", "navigationBtn", "pauseHud", "TimerIcon" };
		// Tapping control i leaves only HelpScreen i+1 enabled. For example, navigationBtn (i 1)
		// shows HelpScreen2 alone, so the taps must come in this order.
		for (int i = 0; i < 4; i++)
		{
			Do("tap " + controls[i]);
			for (int j = 0; j < 5; j++)
				Assert.Equal(j == i + 1, Named("HelpScreen" + j).guiTexture.enabled);
		}
		// After the last help screen, tapping HealthBarFill ends the tutorial, and the task shows
		// within 0.1 s.
		Do("tap HealthBarFill", "wait 0.1");
		Assert.Equal("TASK : Kill 12 people", Named("TaskText").guiText.text);
		Assert.True(Named("TaskPatch").activeInHierarchy && Named("TaskClose").activeInHierarchy);
		Do("tap TaskClose");
		Assert.False(Named("TaskPatch").activeInHierarchy || Named("HelpObjects").activeInHierarchy);
		Assert.False(TimeManager.timerfalse);
	}

	[Fact]
	public void TheTutorialWaitsForItsHighlightedControl()
	{
		// Screen 0 waits for AttackButn, so an out-of-order tap on navigationBtn or HealthBarFill
		// changes nothing, and btnClick stays at jumpBtnDisplay.
		Do("pref Level 1", "load Level", "wait 2.1", "tap navigationBtn", "tap HealthBarFill");
		Assert.True(Named("HelpScreen0").guiTexture.enabled);
		Assert.False(Named("HelpScreen1").guiTexture.enabled);
		Assert.Equal(Controller.tutorialPopUp.jumpBtnDisplay, Controller.btnClick);
	}

	[Fact]
	public void TheTutorialShowsOnTheFirstTwoRunsAndTheThirdGoesStraightToTheTask()
	{
		// PlayerPrefs are cleared only when the test starts, so the three loads share them. Runs 1
		// and 2 show the tutorial; run 3 goes straight to the task.
		for (int run = 1; run <= 3; run++)
		{
			Do("pref Level 1", "load Level", "wait 2.2");
			Assert.Equal(run == 3, Named("TaskPatch").activeInHierarchy);
			Assert.Equal(run < 3, Named("HelpScreen0").guiTexture.enabled);
		}
	}

	[Fact]
	public void OtherLevelsPauseForTheTaskUntilTheCloseButtonOrThePatchIsTapped()
	{
		GameManager.TargetRef = 7;
		Do("pref Level 4", "load Level", "wait 0.9");
		Assert.False(Named("TaskPatch").activeInHierarchy);
		Do("wait 0.2");
		Assert.Equal("TASK : Kill 7 people", Named("TaskText").guiText.text);
		// The task pop-up pauses the game at time scale 0; either close path puts it back to 1.
		Assert.Equal(0, Time.timeScale);
		Do("tap TaskClose");
		Assert.False(Named("TaskPatch").activeInHierarchy);
		Assert.Equal(1, Time.timeScale);
		// The Level pref still holds 4, so this reload shows the pop-up again, this time closed by
		// tapping the patch.
		Do("load Level", "wait 1.1", "tap TaskPatch");
		Assert.False(Named("TaskPatch").activeInHierarchy);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void BeyondLevelOneTheCloseButtonCountsOnlyWhilePaused()
	{
		Do("pref Level 4", "load Level", "wait 1.1");
		// With the game forced unpaused, the close tap is ignored and the patch stays up.
		Time.timeScale = 1;
		Do("tap TaskClose");
		Assert.True(Named("TaskPatch").activeInHierarchy);
	}

	[Fact]
	public void ArrowsAndTheStickMoveAndTurnTheCrocodileWalkingOnGroundAndSwimmingInWater()
	{
		Play();
		// One second of UpArrow reaches z 12.8, so the walk speed is 12.8 units a second. One
		// second of LeftArrow turns the yaw to 320, which is 40 degrees a second.
		Do("stay Ground", "key UpArrow 1");
		Near(12.8f, At("Crocodile").z);
		Assert.True(Croc.animation.IsPlaying("walk"));
		Do("key LeftArrow 1");
		Near(320, Croc.transform.eulerAngles.y);
		Do("stay Water", "axis Vertical 1", "wait 1", "axis Vertical 0");
		Assert.True(Croc.animation.IsPlaying("swim"));
		// A one-second swim at heading 320 adds (-12.8 sin 40, 12.8 cos 40) to (0, 12.8).
		Near(-12.8f * (float)System.Math.Sin(40 * System.Math.PI / 180), At("Crocodile").x);
		Near(12.8f * (1 + (float)System.Math.Cos(40 * System.Math.PI / 180)), At("Crocodile").z);
		Assert.Equal(1, Count("[sound] CROCODILE WALK"));
		Assert.Equal(1, Count("[sound] CROCODILE SWIM"));
		Assert.Equal(1, Count("[sound] PEOPLE SCREAM"));
	}

	[Fact]
	public void GroundAndWaterSwitchTheMoveSoundOnlyWhenTheSurfaceChanges()
	{
		Play();
		Do("stay Water");
		// In water the move sound is SWIM and does not loop; on ground it is WALK and loops. A
		// second stay on Ground does not restart it, and the scream count rises only after another
		// Water and Ground change.
		Assert.Equal("CROCODILE SWIM", Croc.audio.clip.name);
		Assert.False(Croc.audio.loop);
		Do("stay Ground", "stay Ground");
		Assert.Equal("CROCODILE WALK", Croc.audio.clip.name);
		Assert.True(Croc.audio.loop);
		Assert.Equal(1, Count("[sound] PEOPLE SCREAM"));
		Do("stay Water", "stay Ground");
		Assert.Equal(2, Count("[sound] PEOPLE SCREAM"));
	}

	[Fact]
	public void SpaceOrATouchOnTheAttackButtonJumpsAndBitesUntilTheJumpResets()
	{
		// While the task pop-up is open, a touch on AttackButn does not attack.
		Do("pref Level 3", "load Level", "wait 1.1", "touch AttackButn");
		Assert.False(Controller.Attacking);
		Do("tap TaskClose", "key Space");
		Vector3 jumped = At("Crocodile");
		Assert.True(jumped.y > 0 && jumped.z > 0);
		Assert.True(Controller.Attacking);
		Assert.True(Croc.animation.IsPlaying("biteHigh"));
		// A second Space during the jump leaves the crocodile where it is. Within 2 s the attack
		// resets, and a touch then attacks.
		Do("key Space");
		Assert.Equal(jumped, At("Crocodile"));
		Do("wait 2");
		Assert.False(Controller.Attacking);
		Do("touch AttackButn");
		Assert.True(Controller.Attacking);
	}

	[Fact]
	public void HittingAPersonScoresOnceWithAFadingPopUp()
	{
		Play();
		Do("hit Objects");
		int score = PlayerPrefs.GetInt("LevelScore");
		// The score is one of 10, 20 or 30, so the test asks only for membership.
		Assert.Contains(score, new[] { 10, 20, 30 });
		Assert.Equal("+" + score, Named("ScorePop").guiText.text);
		GameObject person = Named("Objects");
		Assert.Equal("NoScore", person.tag);
		Assert.Equal(1, Count("Force added"));
		Assert.Equal(1, Count("[sound] HitMuliple"));
		Do("wait 0.5");
		Assert.InRange(Named("ScorePop").guiText.color.a, 0.5f, 0.7f);
		Do("wait 1");
		Assert.Equal("", Named("ScorePop").guiText.text);
		// The person is now tagged NoScore, so a second collision adds no score but still applies
		// force, which makes two "Force added" lines.
		Croc.SendMessage("OnCollisionEnter", new Collision(person));
		Assert.Equal(score, PlayerPrefs.GetInt("LevelScore"));
		Assert.Equal(2, Count("Force added"));
	}

	[Fact]
	public void TheEnemyAimsShootsInRangeAndABulletCostsTenHealth()
	{
		Play();
		Near(180, Named("Enemy").transform.eulerAngles.y);
		// After 1.5 s the crocodile is at z 19.2 and draws no shot in 3 s. A further 0.2 s brings
		// it to 21.76, within range.
		Do("key UpArrow 1.5", "wait 3");
		Assert.False(Engine.objects.Exists(o => o.name == "Bullet(Clone)"));
		Do("key UpArrow 0.2", "wait 1.3");
		GameObject bullet = Engine.objects.Find(o => o.name == "Bullet(Clone)");
		Assert.Equal(At("SpawnPoint"), bullet.transform.position);
		Assert.False(bullet.rigidbody.isKinematic);
		Do("wait 1");
		Assert.False(bullet);
		Do("hit Bullet");
		Assert.Equal(90, Controller.Health);
		// A bullet takes health from 100 to 90. The bar width of 190.8 at 90 implies a full bar of
		// 212.
		Near(190.8f, Named("HealthBarFill").guiTexture.pixelInset.width);
		Assert.True(Croc.animation.IsPlaying("getHit"));
		Assert.False(Engine.objects.Exists(o => o.name == "Bullet"));
		Named("ShooterTarget").SetActive(false);
		Assert.False(ShotWithin(3));
		Named("ShooterTarget").SetActive(true);
		Assert.True(ShotWithin(3));
	}

	/// <summary>
	/// Polls after each 0.02 s wait, stepping the counter by Runner.FrameTime. Returns true if a
	/// bullet clone existed at any poll.
	/// </summary>
	bool ShotWithin(float seconds)
	{
		bool shot = false;
		for (float t = 0; t < seconds; t += Runner.FrameTime)
		{
			Do("wait 0.02");
			shot |= Engine.objects.Exists(o => o.name == "Bullet(Clone)");
		}
		return shot;
	}

	[Fact]
	public void AtZeroHealthTheCrocodileDiesAndLevelFailLoads()
	{
		Play();
		// Ten hits of 10 bring health to 0.
		for (int i = 0; i < 10; i++)
			Do("hit Bullet");
		Assert.True(TimeManager.LevelFailed);
		Assert.True(Croc.animation.IsPlaying("deathcrok"));
		Near(0.6f, Croc.animation["deathcrok"].speed);
		// LevelFail loads between 1.4 and 1.7 s after death.
		Do("wait 1.4");
		Assert.Equal("Level", Application.loadedLevelName);
		Do("wait 0.3");
		Assert.Equal("LevelFail", Application.loadedLevelName);
	}

	[Fact]
	public void NoDeathOnceTheLevelIsCompleted()
	{
		// Set before the load, this flag stops the death even after ten hits.
		GameManager.LevelCompleted = true;
		Play();
		for (int i = 0; i < 10; i++)
			Do("hit Bullet");
		Do("wait 2");
		Assert.False(TimeManager.LevelFailed);
		Assert.Equal("Level", Application.loadedLevelName);
	}

	[Fact]
	public void TheCameraTrailsCamLookAtDampedAtItsDistanceBehindAndHeightAbove()
	{
		Play();
		Do("wait 5");
		// At rest the camera settles 7 above and 10 behind the crocodile at the origin.
		Near(7, At("MainCamera").y);
		Near(-10, At("MainCamera").z);
		Do("key RightArrow 1", "wait 0.1");
		float turned = Named("MainCamera").transform.eulerAngles.y;
		// A tenth of a second after the turn, the damped camera yaw lies between 1 and 39. It
		// reaches 40 after 5 more seconds, 10 units behind along that heading.
		Assert.InRange(turned, 1, 39);
		Do("wait 5");
		Near(40, Named("MainCamera").transform.eulerAngles.y);
		Near(-10 * (float)System.Math.Sin(40 * System.Math.PI / 180), At("MainCamera").x);
		Near(-10 * (float)System.Math.Cos(40 * System.Math.PI / 180), At("MainCamera").z);
	}

	[Fact]
	public void AWalkerGoesToPos2AndBackToPos1AtOneUnitASecond()
	{
		Play();
		float x = At("Walker").x;
		Do("wait 1");
		Near(x + 1, At("Walker").x);
		Near(90, Named("Walker").transform.eulerAngles.y);
		Do("wait 2");
		// The walker turns back at x 13. For example, with x = 11 it is at 12 after 1 s, reaches
		// 13 a second later, and walks back 1, giving 12 facing 270.
		Near(13 - (2 - (13 - x - 1)), At("Walker").x);
		Near(270, Named("Walker").transform.eulerAngles.y);
	}

	[Fact]
	public void TaskTextShowsTheTaskOfTheChosenLevelSizedToTheScreen()
	{
		Do("pref Level 3", "load Level", "wait 0.1");
		Assert.Equal("Task : \n Collect 5 RINGS . \n Time Limit : 2 Min", Named("LevelTask").guiText.text);
		// Integer division, so the expected size is 42.
		Assert.Equal(1280 / 30, Named("LevelTask").guiText.fontSize);
	}
}
