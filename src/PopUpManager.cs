/*
 * Pauses play behind a popup until its OK button is pressed. Start disables the BubbleManager on
 * the object named Controller and the character's tk2dSpriteAnimator, then shows the popup. Update
 * repeats that pause once after 20 frames. When the static tk2dButton.Ok_button_clicked flag is
 * set, Update hides the popup, re-enables both components and clears the flag. Each frame it also
 * sets the special ball's sprite and label from the static BubbleManager.levelcount.
 */
using UnityEngine;

public class PopUpManager : MonoBehaviour {
 
	/// <summary>
	/// Popup root object; Start shows it and the OK handling in Update hides it.
	/// </summary>
	public GameObject PopUp_Screen;
	
	public GameObject  negetive_character;
	
	public GameObject specialball1;
	public GameObject specialball1_value;
	public GameObject specialball2;
	public GameObject specialball2_value;
	
	/// <summary>
	/// Counts Update calls, one per frame, starting from the inspector value; the delayed
	/// re-disable fires once it passes 20.
	/// </summary>
	public int time;
	/// <summary>
	/// One-shot guard: 1 until the delayed re-disable has run, then 2, so that block executes at
	/// most once.
	/// </summary>
	public int i=1;

	// Use this for initialization
	void Start () 
	{
			// Find looks the object up by name on every call; if no active object is named
			// Controller, GetComponent on the null result throws.
			GameObject.Find("Controller").GetComponent<BubbleManager>().enabled=false;
			negetive_character.GetComponent<tk2dSpriteAnimator>().enabled=false;
			PopUp_Screen.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
			time++;
	
			if(time>20)
			{
					// Repeats the pause from Start once, on the first frame where time exceeds 20
					// (the 21st Update when time starts at 0), leaving both components disabled
					// whatever happened to them in between.
					if(i==1)
					{
							GameObject.Find("Controller").GetComponent<BubbleManager>().enabled=false;
							negetive_character.GetComponent<tk2dSpriteAnimator>().enabled=false;
							i=2;
					}
			}

			// The flag is static and shared through tk2dButton; clearing it after handling makes
			// one click resume play once, and later frames see false.
			if(tk2dButton.Ok_button_clicked==true)
			{
					PopUp_Screen.SetActive(false);
					
					
					
					GameObject.Find("Controller").GetComponent<BubbleManager>().enabled=true;
					negetive_character.GetComponent<tk2dSpriteAnimator>().enabled=true;
					tk2dButton.Ok_button_clicked=false;
			}
			
			// Sets the special ball's sprite and count label from the level number, rewriting the
			// same values every frame. Levels 4 to 23 come in runs of five that share one sprite
			// id (9, 8, 5, 6), while the label cycles 3, 4, 5, 6, 8; level 11, for example, gets
			// sprite 8 and text 5. Other levels match no branch and leave both unchanged.
			if(BubbleManager.levelcount==4)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=9;
					specialball1_value.GetComponent<TextMesh>().text="3";
			}
			
			if(BubbleManager.levelcount==5)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=9;
					specialball1_value.GetComponent<TextMesh>().text="4";
			}
			if(BubbleManager.levelcount==6)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=9;
					specialball1_value.GetComponent<TextMesh>().text="5";
			}
			if(BubbleManager.levelcount==7)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=9;
					specialball1_value.GetComponent<TextMesh>().text="6";
			}
			if(BubbleManager.levelcount==8)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=9;
					specialball1_value.GetComponent<TextMesh>().text="8";
			}
			if(BubbleManager.levelcount==9)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=8;
					specialball1_value.GetComponent<TextMesh>().text="3";
			}
			if(BubbleManager.levelcount==10)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=8;
					specialball1_value.GetComponent<TextMesh>().text="4";
			}
			if(BubbleManager.levelcount==11)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=8;
					specialball1_value.GetComponent<TextMesh>().text="5";
			}
			if(BubbleManager.levelcount==12)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=8;
					specialball1_value.GetComponent<TextMesh>().text="6";
			}
			if(BubbleManager.levelcount==13)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=8;
					specialball1_value.GetComponent<TextMesh>().text="8";
			}
			if(BubbleManager.levelcount==14)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=5;
					specialball1_value.GetComponent<TextMesh>().text="3";
			}
			if(BubbleManager.levelcount==15)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=5;
					specialball1_value.GetComponent<TextMesh>().text="4";
			}
			if(BubbleManager.levelcount==16)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=5;
					specialball1_value.GetComponent<TextMesh>().text="5";
			}
			if(BubbleManager.levelcount==17)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=5;
					specialball1_value.GetComponent<TextMesh>().text="6";
			}
			if(BubbleManager.levelcount==18)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=5;
					specialball1_value.GetComponent<TextMesh>().text="8";
			}
			if(BubbleManager.levelcount==19)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=6;
					specialball1_value.GetComponent<TextMesh>().text="3";
			}
			if(BubbleManager.levelcount==20)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=6;
					specialball1_value.GetComponent<TextMesh>().text="4";
			}
			if(BubbleManager.levelcount==21)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=6;
					specialball1_value.GetComponent<TextMesh>().text="5";
			}
			if(BubbleManager.levelcount==22)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=6;
					specialball1_value.GetComponent<TextMesh>().text="6";
			}
			if(BubbleManager.levelcount==23)
			{
					specialball1.GetComponent<tk2dSprite>().spriteId=6;
					specialball1_value.GetComponent<TextMesh>().text="8";
			}
	}
}
