/*
 * Plays the example with space-separated commands through the Game helper, optionally changing
 * manager fields such as startScene, inventar or playerHealth before play starts. Each test then
 * checks the printed screens, the final Draw or the manager's state. One test starts the built
 * program as a separate process to see a real exit.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

//the game played with the example's commands
public class PlayTests {

	[Fact]
	public void StartShowsSceneZeroAndTypesTheOpeningText() {
		// an empty command string yields only the opening screen.
		string screen = Game.Play("");

		Assert.StartsWith("----\nbackground: background_0  health: heart_3  items:\nshown:\nscroll: Du erwachst langsam,", screen);
		Assert.DoesNotContain("arrows:", screen);
		Assert.DoesNotContain("1) ", screen);
	}

	[Fact]
	public void ReadingOnPagesALongTextWithoutLosingOrRepeatingWordsAndThenMovesOn() {
		string[] screens = Game.Screens(Game.Play("click click"));
		string openingText = SceneManager.Instance.all_scenes[0].actionSequence[0].actionText;

		// two pages of the opening text and then the question.
		Assert.Equal(3, screens.Length);
		Assert.NotEqual(openingText, Game.ScrollText(screens[0]));
		// joined, the two pages give the whole text, so no word is lost or repeated.
		Assert.Equal(openingText, Game.ScrollText(screens[0]) + Game.ScrollText(screens[1]));
		Assert.Equal("Was machst du?", Game.ScrollText(screens[2]));
	}

	[Fact]
	public void ChoosingShowsTheAnswersAndFollowsTheChosenBranch() {
		string[] screens = Game.Screens(Game.Play("click click click 2"));

		Assert.EndsWith("scroll: Was machst du?\n1) Auf Lichtung bleiben.\n2) Die Lichtung verlassen.\n", screens[3]);
		// choosing 2 goes to the branch for the second answer and hides the choices.
		Assert.StartsWith("Du entscheidest dich, die Lichtung zu verlassen.", Game.ScrollText(screens[4]));
		Assert.DoesNotContain(") ", screens[4]);
	}

	[Fact]
	public void FadesShowDekoAndNpcAndTheStoryWaitsForThem() {
		Program.Start();
		// set between Start and the first frame, so the manager is taken to pick its start scene
		// only once frames run.
		SceneManager.Instance.startScene = 3;
		// 30 frames, half a second of game time.
		for (int frame = 0; frame < 30; frame++) {
			Application.RunFrame();
		}
		//half way through the deko's fade nothing else has started
		Assert.DoesNotContain("scroll:", Program.Draw());
		Assert.Contains("shown: deko_0\n", Program.Draw());

		//the skeleton fades in after the first text, and out again before the scene ends
		StringWriter screens = new StringWriter();
		Program.Play(new StringReader("click\nclick\nclick\nclick\n3\nclick"), screens);
		Assert.Contains("shown: deko_0 npc_3\nscroll: Wie reagierst du?\n", screens.ToString());
		// after the last click the skeleton has faded out and only the down arrow is left.
		Assert.Contains("shown: deko_0\narrows: down\n", Program.Draw());
	}

	[Fact]
	public void ItemsArePickedUsedAndDecideTheBranch() {
		string output = Game.Play("click click click click 2 click click down click click click click 1 click click", m => m.startScene = 3);

		Assert.Contains("items: item_0\nshown: deko_0\narrows: down\n", output);
		Assert.Contains("scroll: Die Augen des Mädchens", output);
		Assert.Contains("items: item_5\n", Program.Draw());
		// item_0 was used up and item_5 now sits in the first slot.
		Assert.Equal(new int[] { 5, -1, -1 }, SceneManager.Instance.inventar);
	}

	[Fact]
	public void DamageTakesAHeart() {
		// with startScene 3, answer 1 leads to damage, taking heart_3 to heart_2.
		Game.Play("click click click click 1 click", m => m.startScene = 3);

		Assert.Contains("health: heart_2", Program.Draw());
		Assert.Contains("scroll: Wie sieht dein weiteres vorgehen aus?", Program.Draw());
	}

	[Fact]
	public void SceneEndRollsUpTheScrollAndShowsTheAllowedArrows() {
		Game.Play("click click click 2 click");

		Assert.EndsWith("shown:\narrows: up down left right\n", Program.Draw());
		// both the position and the sprite width are back at the values BuildLevel set.
		Assert.Equal(-500f, Game.Scroll().transform.localPosition.y);
		Assert.Equal(20, Game.Scroll().scrollMiddleSprite.width);
	}

	[Fact]
	public void ArrowsLeadFromSceneZeroToThreeToFourToTheEnd() {
		string output = Game.Play("click click click 2 click left click click click click 3 click down click click click click 1 right");

		Assert.Contains("background: background_6", output);
		Assert.Contains("shown: npc_2 npc_7 npc_1\nscroll: Du versuchst dich mit dem Mädchen", output);
		Assert.EndsWith("game over: Fortsetzung folgt...\n", output);
	}

	[Fact]
	public void StayingOnTheClearingTwiceEndsTheGame() {
		Game.Play("click click click 1 click click 2 click click");

		Assert.EndsWith("shown:\ngame over: Game Over\n", Program.Draw());
	}

	[Fact]
	public void RetryAfterTheLastHeartStartsAgainWithANewManager() {
		// with playerHealth 1, a single hit reaches heart_0 and game over, and retry restarts from
		// scene 0.
		string output = Game.Play("click click click click 1 click retry click click", m => m.startScene = 3, m => m.playerHealth = 1);

		Assert.Contains(Game.Screens(output), screen => screen.Contains("health: heart_0") && screen.EndsWith("game over: Game Over\n"));
		Assert.Same(GameObject.Find("level_background").GetComponent<SceneManager>(), SceneManager.Instance);
		Assert.Equal("----\nbackground: background_0  health: heart_3  items:\nshown:\nscroll: Was machst du?\n", Program.Draw());
	}

	[Fact]
	public void ExitOnTheGameOverScreenEndsTheProgram() {
		// Example.dll is looked for next to the test assembly.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "Example.dll");
		start.WorkingDirectory = System.AppContext.BaseDirectory;
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		start.RedirectStandardError = true;

		using (Process example = Process.Start(start)) {
			// retry comes after exit, so it tests that Play has already returned.
			example.StandardInput.Write("click\nclick\nclick\n1\nclick\nclick\n2\nclick\nclick\nexit\nretry\n");
			// closing input makes ReadLine return null, so Play ends even if exit fails.
			example.StandardInput.Close();
			// standard error is drained on its own, so a full error pipe cannot block the child
			// while standard output is read.
			example.StandardError.ReadToEndAsync();
			string output = example.StandardOutput.ReadToEnd();
			example.WaitForExit();

			Assert.Equal(0, example.ExitCode);
			Assert.EndsWith("game over: Game Over\n", output);
		}
	}

	[Fact]
	public void CommandsTheScreenDoesNotOfferChangeNothing() {
		// 1, up and retry are not on the screen at that point, so the output must equal that of
		// the two clicks alone.
		Assert.Equal(Game.Play("click click"), Game.Play("click 1 up retry click"));
	}
}
