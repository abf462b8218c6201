/*
 * Checks the rules under the story: where the choice buttons sit and how wide they are, how
 * showChoices rejects answer counts it cannot show, how the inventory fills and clears, the health
 * cap and the sky's second phase. Most tests set up the manager through Game.Play and then read
 * the manager or the scroll's choice objects directly.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

//the rules that the game rests on
public class RuleTests {

	[Fact]
	public void ChoicesSitInOneRowForTwoAnswersAndInTwoRowsForMore() {
		Game.Play("click click click");
		ControlChoice[] choices = Game.Scroll().choices;

		Assert.Equal(350f, choices[0].transform.localPosition.y);
		Assert.Equal(350f, choices[1].transform.localPosition.y);
		//the first choice's scroll fits its text, the second one follows right after it
		Assert.Equal("Auf Lichtung bleiben.".Length * 12, choices[0].scrollMiddleSprite.width);
		Assert.Equal(choices[0].scrollMiddleSprite.width / 2f, choices[0].scrollRightSprite.transform.localPosition.x);
		// the second choice starts where the first one's right part ends.
		Assert.Equal(choices[0].transform.localPosition.x + choices[0].scrollMiddleSprite.width + choices[0].scrollRightSprite.width, choices[1].transform.localPosition.x);

		// the scene 3 question has three answers: two rows, with choice 4 hidden.
		Game.Play("click click click click", m => m.startScene = 3);
		choices = Game.Scroll().choices;

		Assert.Equal(525f, choices[0].transform.localPosition.y);
		Assert.Equal(525f, choices[1].transform.localPosition.y);
		Assert.True(choices[2].gameObject.activeSelf);
		Assert.False(choices[3].gameObject.activeSelf);
	}

	[Fact]
	public void ShowChoicesShowsNothingForTooFewOrTooManyAnswersAndLogsWhy() {
		Program.Start();
		// one frame so the level exists; standard error is swapped only around the two calls, so
		// the asserts below run with it restored.
		Application.RunFrame();
		TextWriter standardError = Console.Error;
		StringWriter log = new StringWriter();
		Console.SetError(log);

		// one answer is below the minimum of two, and five is more than the four choice objects.
		Game.Scroll().showChoices(new string[] { "a" });
		Game.Scroll().showChoices(new string[] { "a", "b", "c", "d", "e" });
		Console.SetError(standardError);

		Assert.All(Game.Scroll().choices, choice => Assert.False(choice.gameObject.activeSelf));
		Assert.Contains("Choice text array count are lesser than 2!", log.ToString());
		Assert.Contains("Choice text array and choice object count dont match!", log.ToString());
	}

	[Fact]
	public void ItemsGoToTheFirstFreeSlotAndUseClearsOnlyTheFirstSlotHoldingThem() {
		string pickInSceneThree = "click click click click 2 click click";

		// the first slot is taken, so item 0 lands in the second.
		Game.Play(pickInSceneThree, m => { m.startScene = 3; m.inventar = new int[] { 1, -1, -1 }; });
		Assert.Equal(new int[] { 1, 0, -1 }, SceneManager.Instance.inventar);
		Assert.Contains("items: item_0\n", Program.Draw());

		string output = Game.Play(pickInSceneThree, m => { m.startScene = 3; m.inventar = new int[] { 1, 2, 3 }; });
		Assert.Contains("scroll: Du hast nicht genug Platz im Inventar!\n", output);

		//the necklace in the second slot is found, given away and the stones go to the first free slot
		Game.Play("click click click click 1 click click", m => { m.startScene = 4; m.inventar = new int[] { -1, 0, 0 }; });
		Assert.Equal(new int[] { 5, -1, 0 }, SceneManager.Instance.inventar);
	}

	[Fact]
	public void HealAddsAHeartButNeverPastThree() {
		// from 2 the heal gives 3, and from the default 3 it stays at 3.
		Game.Play("click click 3", m => m.startScene = 17, m => m.playerHealth = 2);
		Assert.Contains("health: heart_3", Program.Draw());

		Game.Play("click click 3", m => m.startScene = 17);
		Assert.Contains("health: heart_3", Program.Draw());
	}

	[Fact]
	public void SkyRunsAShorterSecondPhaseOnce() {
		Game.Play("");
		TweenRotation sky = SceneManager.Instance.skyTween;

		// 3.3 * 85 / 165 = 1.7 s; afterwards the tween is disabled and rests at 90 degrees.
		Assert.Equal(3.3f * 85f / 165f, sky.duration, 4);
		Assert.False(sky.enabled);
		Assert.Equal(90f, sky.transform.localEulerAngles.z, 4);
	}
}
