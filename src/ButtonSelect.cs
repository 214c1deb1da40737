using UnityEngine;

/// <summary>
/// Tab bar of a popup: tab i is buttons[i] with its content panels[i]. ChangeButton(i) shows only
/// that content and marks its button, as ChallengesPanel does with its tabs; a tap on a tab
/// button does the same.
/// </summary>
public class ButtonSelect : MonoBehaviour
{
	public UISprite[] buttons = new UISprite[0];
	public GameObject[] panels = new GameObject[0];
	public string selectSpriteName = "Player_YellowButton";
	public string normalSpriteName = "Player_RedButton";

	void Start()
	{
		for (int i = 0; i < buttons.Length; i++)
		{
			UIEventListener.Get(buttons[i].gameObject).onClick += ButtonHandler;
		}
	}

	void ButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		for (int i = 0; i < buttons.Length; i++)
		{
			if (buttons[i].gameObject == go)
			{
				ChangeButton(i);
			}
		}
	}

	public void ChangeButton(int index)
	{
		for (int i = 0; i < panels.Length; i++)
		{
			panels[i].SetActive(i == index);
		}
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i].spriteName = i == index ? selectSpriteName : normalSpriteName;
		}
	}
}
