using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, empty PlayerPrefs, and a fresh record of what the game prints.</summary>
public abstract class Fresh
{
	protected readonly StringWriter printed = new StringWriter();

	protected Fresh()
	{
		Engine.Reset();
		System.Console.SetOut(printed);
	}

	protected void Wait(float seconds)
	{
		for (int i = 0; i < Mathf.RoundToInt(seconds / 0.02f); i++)
			Engine.Step(0.02f);
	}
}
