using System;
using System.IO;
using UnityEngine;
using Xunit;

//the engine stand-in is static, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//plays the game through the example
static class Game {

	//loads the level, lets the test set inspector values before the first frame and values of a run
	//after Start, plays the commands (separated by spaces) and returns what was printed
	public static string Play(string commands, Action<SceneManager> inspector = null, Action<SceneManager> afterStart = null) {
		Program.Start();
		if (inspector != null) {
			inspector(SceneManager.Instance);
		}
		if (afterStart != null) {
			Application.RunFrame();
			afterStart(SceneManager.Instance);
		}

		StringWriter output = new StringWriter();
		Program.Play(new StringReader(commands.Replace(' ', '\n')), output);
		return output.ToString();
	}

	//the screens printed, in order
	public static string[] Screens(string output) {
		return output.Split(new string[] { "----\n" }, StringSplitOptions.RemoveEmptyEntries);
	}

	//the scroll's text on a screen
	public static string ScrollText(string screen) {
		int start = screen.IndexOf("scroll: ") + "scroll: ".Length;
		return screen.Substring(start, screen.IndexOf('\n', start) - start);
	}

	public static ControlScrollText Scroll() {
		return GameObject.Find("scroll").GetComponent<ControlScrollText>();
	}
}
