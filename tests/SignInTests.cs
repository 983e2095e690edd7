/*
 * xUnit creates a fresh instance, and so a fresh button and log, for each test. Each test drives
 * SignIn with SendMessage and asserts on the renderer's material, the animation flag or the
 * captured console text.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

public class SignInTests {
	StringWriter log = new StringWriter();
	string Log => log.ToString();
	GameObject button = new GameObject();
	Renderer renderer;
	Animation animation;

	public SignInTests () {
		// SetOut affects the whole process, and the stub's Debug.Log writes to Console, so
		// everything logged is captured in this test's writer.
		Console.SetOut(log);
		renderer = button.AddComponent<Renderer>();
		animation = button.AddComponent<Animation>();
		button.AddComponent<SignIn>().hiScoreMat = new Material();
		// The NerdGPG instance is shared by all tests, so key 3 is reset here. "Hi" is 4 bytes in
		// UTF-16, which is why the load test passes length 4 and expects a string length of 2.
		NerdGPG.Instance().loadedData[3] = Encoding.Unicode.GetBytes("Hi");
	}

	[Theory]
	[InlineData("success", true)]
	[InlineData("failed", false)]
	public void AuthResultBeforeStartPicksMaterial (string result, bool shown) {
		button.SendMessage("GPGAuthResult", result);
		button.SendMessage("Start");
		Assert.Equal(shown, renderer.material != null);
	}

	[Fact]
	public void HoverPlaysAndStopsAnimation () {
		button.SendMessage("Start");
		button.SendMessage("OnMouseEnter");
		Assert.True(animation.isPlaying);
		button.SendMessage("OnMouseExit");
		Assert.False(animation.isPlaying);
	}

	[Fact]
	public void FirstClickSignsInLaterClickOpensBoard () {
		button.SendMessage("Start");
		button.SendMessage("OnMouseUp");
		Assert.NotNull(renderer.material);
		Assert.DoesNotContain("Leaderboard", Log);
		button.SendMessage("OnMouseUp");
		Assert.Contains("showLeaderBoards < Leaderboard ID >", Log);
	}

	[Theory]
	[InlineData("OnGPGCloudLoadResult")]
	[InlineData("OnGPGCloudSaveResult")]
	public void ShortCloudResultLogsError (string message) {
		// Only two semicolon-separated fields, one short of status;key;length.
		button.SendMessage(message, "success;3");
		Assert.Contains("less than 3", Log);
	}

	[Fact]
	public void CloudLoadDecodesOnlySuccess () {
		button.SendMessage("OnGPGCloudLoadResult", "failed;3;4");
		Assert.DoesNotContain("Data read", Log);
		button.SendMessage("OnGPGCloudLoadResult", "success;3;4");
		Assert.Contains("key 3 is Hi with len 4 and converted string length is 2", Log);
	}

	[Fact]
	public void OnlySubmittedAchievementReloads () {
		button.SendMessage("Start");
		button.SendMessage("OnSubmitAC", false);
		Assert.DoesNotContain("Achievements", Log);
		button.SendMessage("OnSubmitAC", true);
		// The stub platform always returns an empty achievement array, hence a count of 0.
		Assert.Contains("Loaded Achievements: 0", Log);
	}
}
