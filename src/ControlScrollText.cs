using UnityEngine;

public class ControlScrollText: MonoBehaviour {

	//sprites for the settext
	public UISprite scrollRightSprite;
	public UISprite scrollLeftSprite;
	public UISprite scrollMiddleSprite;

	//tween and label
	public TweenPosition tweenScroll;
	public UILabel scrollText;

	//effect to set text
	public TypewriterEffect scrollTextTypewriter;

	//choices
	public ControlChoice[] choices;
	
	//wait until progress on set text, set state of scrollscale
	[HideInInspector]
	public bool waitForContinue;
	public bool scrollOpen; 

	//variables for reshape
	private bool scrollAnim;
	private float scrollAnimSpeed;
	private float scrollAnimTimeLast;

	//scrollscaling
	private int scrollScaleSpeed;
	private int scrollMaxScale;
	private int scrollMinScale;

	//panel
	private UIPanel scrollPanel;

	//if shows the text in initial state
	public bool initTextShow;
	//the current typed text
	private string curShowText;
	
	//initialize class
	private void Start() {
		//checks if the init is good, if not writes log
		if (scrollRightSprite == null) {
			Debug.Log("Warning: No right scroll sprite set!");
		}

		if (scrollLeftSprite == null) {
			Debug.Log("Warning: No left scroll sprite set!");
		}

		if (scrollMiddleSprite == null) {
			Debug.Log("Warning: No middle scroll sprite set!");
		}

		if (scrollText == null) {
			Debug.Log("Warning: No scroll text label set!");
		}

		//set fields to default
		scrollPanel = gameObject.GetComponent<UIPanel>();
		// The label takes three quarters of the screen width, so on a 1280 wide screen it is 960
		// units wide.
		scrollText.width = Screen.width - Screen.width / 4;
		
		scrollAnim = false;
		scrollAnimSpeed = 1f;
		scrollAnimTimeLast = Time.time;
		
		scrollScaleSpeed = 40;
		// The opened scroll is about 14/15 of the screen width; with integer division a 1280 wide
		// screen gives 1280 - 85 = 1195.
		scrollMaxScale = Screen.width - Screen.width / 15;
		scrollMinScale = 20;
		
		waitForContinue = false;
		scrollOpen = false;
		
		initTextShow = false;
		curShowText = string.Empty;
	}
	
	//on update tile size
	private void Update() {

		//reshape the scroll sprite between left and right
		if (scrollAnim && Time.time + scrollAnimSpeed > scrollAnimTimeLast) {
			//scale the sprite depending on needed state
			scrollMiddleSprite.width += scrollScaleSpeed;

			if (scrollScaleSpeed > 0) {
				// The width is compared after multiplying by the sprite's local scale, so the
				// limits apply to the scaled size. Writing the width back divides by that scale
				// again.
				if (scrollMiddleSprite.width * scrollMiddleSprite.transform.localScale.x >= scrollMaxScale) {
					scrollMiddleSprite.width = (int)(scrollMaxScale / scrollMiddleSprite.transform.localScale.x);
					scrollAnim = false;
					scrollOpen = true;
					initTextShow = true;

					// Typing continues only if text is still queued, which only happens when a
					// page is open and more text is waiting.
					if (curShowText != string.Empty) {
						waitForContinue = false;
					}
				}
			}

			if (scrollScaleSpeed < 0) {
				if (scrollMiddleSprite.width * scrollMiddleSprite.transform.localScale.x <= scrollMinScale) {
					scrollMiddleSprite.width = (int)(scrollMinScale / scrollMiddleSprite.transform.localScale.x);
					scrollAnim = false;
					scrollOpen = false;

					// The scroll slides away only when it has closed for an end of scene or a
					// death. After that slide, tweenFinished hands over to the scene manager.
					if (SceneManager.Instance.shouldEndScene() || SceneManager.Instance.playerShouldDie() > -1)
					{
						tweenSwitch(false);
					}
				}
			}

			//set sprite arrow colliders at right site of scroll
			scrollRightSprite.transform.localPosition = new Vector3(scrollMiddleSprite.localCorners[2].x,
			                                                        scrollRightSprite.transform.localPosition.y,
			                                                        scrollRightSprite.transform.localPosition.z);

			//set sprite arrow colliders at left site of scroll
			scrollLeftSprite.transform.localPosition = new Vector3(scrollMiddleSprite.localCorners[0].x,
			                                                       scrollLeftSprite.transform.localPosition.y,
			                                                       scrollLeftSprite.transform.localPosition.z);

			//update call time
			scrollAnimTimeLast = Time.time;
		}

		//on mousepress
		if (waitForContinue && scrollOpen && scrollText.gameObject.GetComponent<TypewriterEffect>() == null && Input.GetMouseButtonDown(0)) {
			//if the text is happening
			if (curShowText != string.Empty) {
				//instant display the show text and delete the show text
				scrollText.text = curShowText;
				// processedText is the part of the text that fits the label, so the rest stays
				// queued for the next click. For example, a 500-character text whose first 320
				// characters fit leaves the last 180 queued.
				curShowText = curShowText.Substring(scrollText.processedText.Length, curShowText.Length - scrollText.processedText.Length);

				//start typewriting the text
				scrollTextTypewriter = scrollText.gameObject.AddComponent<TypewriterEffect>();
				scrollText.enabled = true;
			} else {
				// Once all text is shown, a click moves the story on only when neither an end of
				// scene nor a death is pending. Otherwise the scroll waits for the close and
				// slide-out to hand over.
				if (!SceneManager.Instance.shouldEndScene() && SceneManager.Instance.playerShouldDie() == -1) {
					//not set wait for continue
					waitForContinue = false;
				
					//if inventar is full go to next else do the last action
					if (!SceneManager.Instance.inventarFull) {
						SceneManager.Instance.nextAction();
					} else {
						SceneManager.Instance.lastAction();
					}	
				}
			}

		}
	}
	
	//progress tween scroll position
	public void tweenSwitch(bool up = true) {
		//start tween for move the sprite
		tweenScroll.Play(up);
	}
	
	//events after tween animation
	public void tweenFinished() {
		//check if it is up, not use done because done is fired when play has ended and forward is toggled
		if (waitForContinue && curShowText.Length > 0 && !scrollOpen) {
			// The scroll unrolls only after sliding in, and only when text is waiting and the
			// scroll is still closed.
			openScroll();
		}

		// waitForContinue is cleared before each handover, so a later tween event cannot end the
		// scene or kill the player twice.
		if (waitForContinue && SceneManager.Instance.shouldEndScene()) {
			waitForContinue = false;
			SceneManager.Instance.endScene();
		}

		if (waitForContinue && SceneManager.Instance.playerShouldDie() > -1)
		{
			waitForContinue = false;
			SceneManager.Instance.deadEndScene();
		}
	}
	
	//start the scale animation to big scroll
	public void openScroll() {
		//start wait for continue, start anim and set scroll scale to larger direction
		scrollAnim = true;
		// waitForContinue stays set while the scroll scales, so clicks still go to the text
		// handling rather than moving the story on.
		waitForContinue = true;

		//right scaling direction
		if (scrollScaleSpeed < 0) {
			// The same speed field serves both directions, so only its sign is flipped here.
			scrollScaleSpeed *= -1;
		}
	}
	
	//start the scale animation to small scroll
	public void closeScroll() {
		//start wait for continue, start anim and set scroll scale to smaller direction
		scrollAnim = true;
		waitForContinue = true;

		//right scaling direction
		if (scrollScaleSpeed > 0) {
			scrollScaleSpeed *= -1;
		}
	}

	//shows the choices
	public void showChoices(string[] choiceText) {
		//at least 2 choices on start are needed
		if (choices != null && choiceText != null && choices.Length > 1 && choiceText.Length > 1 && choiceText.Length <= choices.Length) {
			//set the text for each choice and on posiitons depending on last choice
			for (int i = 0; i < choiceText.Length; i++) {
				choices[i].setChoiceText(choiceText[i]);
			}
			
			// The second choice is placed right after the first one, using the first one's scaled
			// middle and right sprite widths.
			choices[1].transform.localPosition = new Vector3(choices[0].transform.localPosition.x + choices[0].scrollMiddleSprite.width * choices[0].transform.localScale.x + choices[0].scrollRightSprite.width * choices[0].transform.localScale.x, 
			                                                 choices[1].transform.localPosition.y, 
			                                                 choices[1].transform.localPosition.z);

			//only use when there are more then 2 choices
			if (choices.Length > 3) {
				// The fourth choice is placed next to the third whenever four choice objects
				// exist, even if fewer texts were given.
				choices[3].transform.localPosition = new Vector3(choices[2].transform.localPosition.x + choices[2].scrollMiddleSprite.width * choices[2].transform.localScale.x + choices[2].scrollRightSprite.width * choices[2].transform.localScale.x, 
				                                                 choices[3].transform.localPosition.y, 
				                                                 choices[3].transform.localPosition.z);
			}
			
			// With two answers both sit on one row at height 350. With three or four, the first
			// row moves up to 525, which leaves room below for the second row.
			if (choiceText.Length == 2) {
				choices[0].transform.localPosition = new Vector3(choices[0].transform.localPosition.x,
				                                                 350,
				                                                 choices[0].transform.localPosition.z);
				
				choices[1].transform.localPosition = new Vector3(choices[1].transform.localPosition.x,
				                                                 350,
				                                                 choices[1].transform.localPosition.z);
			} else {
				choices[0].transform.localPosition = new Vector3(choices[0].transform.localPosition.x,
				                                                 525,
				                                                 choices[0].transform.localPosition.z);
				
				choices[1].transform.localPosition = new Vector3(choices[1].transform.localPosition.x,
				                                                 525,
				                                                 choices[1].transform.localPosition.z);
			}
		} else {
			Debug.Log("Error while trying to show choices!");

			if (choices == null) {
				Debug.Log("Choice objects array is empty!");
			}

			if (choiceText == null) {
				Debug.Log("Choice text array is empty!");
			}

			if (choices != null && choices.Length < 2) {
				Debug.Log("Choice objects are lesser than 2!");
			}

			if (choiceText != null && choiceText.Length < 2) {
				Debug.Log("Choice text array count are lesser than 2!");
			}

			if (choices != null && choiceText != null && choiceText.Length > choices.Length) {
				Debug.Log("Choice text array and choice object count dont match!");
			}
		}
	}

	//hides all choices
	public void hideChoices() {
		for (int i = 0; i < choices.Length; i++) {
			choices[i].gameObject.SetActive(false);
		}
	}

	//show the text
	public void showText(string text) {
		//set waitfor continue, set inital show text and start tween for up
		curShowText = text;
		waitForContinue = true;

		//if it is the first show of text the position must be set
		if (!initTextShow) {
			// The scroll is treated as in view only when its local height is exactly 80. Otherwise
			// it slides in first, and the unroll starts in tweenFinished.
			if (transform.localPosition.y != 80) {
				tweenSwitch(true);
			} else {
				if (!scrollOpen) {
					openScroll();
				}
			}
		} else {
			//instant display the show text and delete the show text
			scrollText.text = curShowText;
			// Same paging as the click handler: the label shows as much as fits, and the remainder
			// is kept for the next click.
			curShowText = curShowText.Substring(scrollText.processedText.Length, curShowText.Length - scrollText.processedText.Length);

			//start typewriting the text
			scrollTextTypewriter = scrollText.gameObject.AddComponent<TypewriterEffect>();
			scrollText.enabled = true;
			
			waitForContinue = true;
		}
	}
}
