/*
 * Start/pause toggle button: the first press starts the hero run, and later presses switch
 * Time.timeScale between 1 and 0 and flip the label.
 */
using UnityEngine;

public class StartButton : MonoBehaviour {

	public GamePlay gamePlay;
	public UILabel buttonLabel;
	/// <summary>
	/// True while the game is running, which is when the label reads Pause.
	/// </summary>
	private bool isPause = false;
	private bool isFrist = true;
	// Use this for initialization
	void Start () {
	
		UIButton button = gameObject.GetComponent<UIButton>();
		
		EventDelegate.Add(button.onClick,delegate() {
			   
				if(!isPause)
				{
					if(isFrist)
					{
						gamePlay.PlayHeroRun();
						isFrist = false;
					}
					else
					Time.timeScale = 1;
					
					
					buttonLabel.text = "Pause";
					isPause = true;
				} 
				else
				{
					buttonLabel.text = "Start";
					isPause = false;
					Time.timeScale = 0;
				}
		});
	}
}
