using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, empty PlayerPrefs and the scripts' statics at rest, and
/// drives the game through the example's commands, as a user would.
/// </summary>
public abstract class Fresh
{
	readonly StringWriter printed = new StringWriter();
	readonly Runner runner;

	protected Fresh()
	{
		Engine.Reset();
		MenuHandler.InitTween = "";
		Controller.btnClick = Controller.tutorialPopUp.defaultState;
		GameManager.LevelCompleted = false;
		TimeManager.LevelFailed = TimeManager.timerfalse = false;
		System.Console.SetOut(printed);
		runner = new Runner();
	}

	protected void Do(params string[] commands)
	{
		foreach (string c in commands)
			runner.Do(c);
	}

	protected string Printed { get { return printed.ToString(); } }

	protected int Count(string line)
	{
		return Printed.Split(line).Length - 1;
	}

	protected static GameObject Named(string name)
	{
		return Scenes.Named(name);
	}

	protected static Vector3 At(string name)
	{
		return Named(name).transform.position;
	}

	protected static void Near(float expected, float actual)
	{
		Assert.InRange(actual, expected - 0.001f, expected + 0.001f);
	}
}
