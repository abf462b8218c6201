// Stand-in for the NGUI toolkit, which can't be had here. It holds only what the game and the example
// call: widgets, a label with a plain monospace text layout, tweens that move their value frame by
// frame, and a typewriter that shows its label's text a few characters a frame.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public int width;
	public int height;
	public Color color = new Color(1f, 1f, 1f, 1f);

	//corners around the widget's own centre: bottom-left, top-left, top-right, bottom-right
	public Vector3[] localCorners {
		get {
			float x = width / 2f;
			float y = height / 2f;
			return new Vector3[] { new Vector3(-x, -y, 0f), new Vector3(-x, y, 0f), new Vector3(x, y, 0f), new Vector3(x, -y, 0f) };
		}
	}
}

public class UISprite : UIWidget {
	public string spriteName;
}

public class UITexture : UIWidget {
	public Texture mainTexture;
}

public class UIPanel : MonoBehaviour {
}

public class UILabel : UIWidget {
	public string text = string.Empty;
	public int fontSize = 16;

	//the leading part of the text that fits into the label, never less than one word
	public string processedText {
		get {
			Vector2 size;
			return text.Substring(0, Fit(out size));
		}
	}

	//the size of the processed text
	public Vector2 printedSize {
		get {
			Vector2 size;
			Fit(out size);
			return size;
		}
	}

	//a character is fontSize/2 wide and a line fontSize high, words wrap at the width; returns the
	//length of the part that fits, up to the next word
	private int Fit(out Vector2 size) {
		int charWidth = Math.Max(1, fontSize / 2);
		int perLine = Math.Max(1, width / charWidth);
		int maxLines = Math.Max(1, height / Math.Max(1, fontSize));
		int lines = 0;
		int column = 0;
		int widest = 0;
		int end = 0;

		while (end < text.Length) {
			int wordEnd = text.IndexOf(' ', end);
			if (wordEnd < 0) {
				wordEnd = text.Length;
			}

			int length = wordEnd - end;
			if (length > 0) {
				if (lines == 0 || column + 1 + length > perLine) {
					if (lines == maxLines) {
						break;
					}
					lines++;
					column = length;
				} else {
					column += 1 + length;
				}
				widest = Math.Max(widest, column);
			}

			while (wordEnd < text.Length && text[wordEnd] == ' ') {
				wordEnd++;
			}
			end = wordEnd;
		}

		size = new Vector2(widest * charWidth, lines * fontSize);
		return end;
	}
}

public abstract class UITweener : MonoBehaviour {
	public float duration = 1f;

	//called when a play has reached its end
	public Action onFinished;

	private float factor;
	private bool forward = true;

	public void Play(bool forward) {
		this.forward = forward;
		enabled = true;
	}

	//reverse the direction and play
	public void Toggle() {
		Play(!forward);
	}

	private void Update() {
		factor += (forward ? Time.deltaTime : -Time.deltaTime) / duration;

		if (factor > 0f && factor < 1f) {
			Apply(factor);
			return;
		}

		//apply the end value, stop and only then tell
		factor = forward ? 1f : 0f;
		Apply(factor);
		enabled = false;

		if (onFinished != null) {
			onFinished();
		}
	}

	protected abstract void Apply(float factor);
}

public class TweenPosition : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void Apply(float factor) {
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}

public class TweenRotation : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void Apply(float factor) {
		transform.localEulerAngles = Vector3.Lerp(from, to, factor);
	}
}

public class TweenAlpha : UITweener {
	public float from;
	public float to;

	protected override void Apply(float factor) {
		UIWidget widget = GetComponent<UIWidget>();
		widget.color = new Color(widget.color.r, widget.color.g, widget.color.b, from + (to - from) * factor);
	}
}

public class TypewriterEffect : MonoBehaviour {
	public int charsPerSecond = 40;

	private string fullText;
	private float shownChars;

	//takes the label's processed text on the first update, shows it bit by bit and then goes away
	private void Update() {
		UILabel label = GetComponent<UILabel>();
		if (fullText == null) {
			fullText = label.processedText;
		}

		shownChars += charsPerSecond * Time.deltaTime;
		label.text = fullText.Substring(0, Math.Min(fullText.Length, (int)shownChars));

		if (label.text.Length == fullText.Length) {
			Destroy(this);
		}
	}
}
