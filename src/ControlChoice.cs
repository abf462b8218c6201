using UnityEngine;

public class ControlChoice: MonoBehaviour {

	//sprites for the choice scroll
	public UISprite scrollMiddleSprite;
	public UISprite scrollRightSprite;

	//label for the choice text
	public UILabel choiceText;

	//set the text, fit the scroll to it and show the choice
	public void setChoiceText(string text) {
		choiceText.text = text;
		scrollMiddleSprite.width = (int)choiceText.printedSize.x;

		//set sprite at right site of scroll
		scrollRightSprite.transform.localPosition = new Vector3(scrollMiddleSprite.localCorners[2].x,
		                                                        scrollRightSprite.transform.localPosition.y,
		                                                        scrollRightSprite.transform.localPosition.z);

		gameObject.SetActive(true);
	}
}
