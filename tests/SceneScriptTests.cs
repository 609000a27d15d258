/*
 * Drives scene scripts through frames of the engine loop and set input, then checks the animator
 * parameters and log messages they produce.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SceneScriptTests : EngineTest
{
	[Fact]
	public void AnimationTestTurnsTheAnimatorWithTheInputAxes()
	{
		GameObject go = new GameObject("hero");
		Animator animator = go.AddComponent<Animator>();
		go.AddComponent<AnimationTest>();

		Input.SetAxis("Horizontal", 1f);
		EngineLoop.Frame(0.1f);
		Assert.Equal(4, animator.GetInteger("Direction"));

		Input.SetAxis("Vertical", -1f);
		EngineLoop.Frame(0.1f);
		// With horizontal still at 1, a downward vertical axis wins and sets direction 2.
		Assert.Equal(2, animator.GetInteger("Direction"));

		Input.SetAxis("Vertical", 0f);
		Input.SetAxis("Horizontal", 0f);
		EngineLoop.Frame(0.1f);
		// Releasing both axes keeps the last direction instead of resetting it.
		Assert.Equal(2, animator.GetInteger("Direction"));

		Input.SetAxis("Horizontal", -1f);
		EngineLoop.Frame(0.1f);
		Assert.Equal(1, animator.GetInteger("Direction"));
	}

	[Fact]
	public void AnimateKingdomFlagAppliesItsStateOnALaterEnable()
	{
		GameObject go = new GameObject("flag");
		Animator animator = go.AddComponent<Animator>();
		AnimateKingdomFlag flag = go.AddComponent<AnimateKingdomFlag>();
		flag.animatorStateInfo = 2;
		EngineLoop.Frame(0.1f);
		// A state set after the component has started is not applied until the object is enabled
		// again.
		Assert.Equal(0, animator.GetInteger("Play State"));

		go.SetActive(false);
		go.SetActive(true);
		Assert.Equal(2, animator.GetInteger("Play State"));
	}

	[Fact]
	public void TestColliderLogsItsNameOnClick()
	{
		List<string> logged = new List<string>();
		Application.LogCallback log = (text, stack, type) => logged.Add(text);
		Application.logMessageReceived += log;
		try
		{
			Add<TestCollider>("castle").SendMessage("OnClick");
		}
		finally
		{
			// Unsubscribing in finally keeps the handler from collecting logs in later tests.
			Application.logMessageReceived -= log;
		}
		Assert.Equal(new[] { "Hit the collider: castle" }, logged);
	}
}
