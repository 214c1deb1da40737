/*
 * Shows one greeting row. It looks up the player's greeting by id, then shows its text in one of
 * two labels, depending on whether it has been collected.
 */
using UnityEngine;

public class GreetingUI : MonoBehaviour 
{
	private int id;
	public UILabel greetingLabel;
	public UILabel notGetLabel;

	public void setId(int outId)
	{
		id = outId;
	}

	public int getId()
	{
		return id;
	}

	public void ChangeThisUI()
	{
		GreetingValueModel greetingValueModel = PlayerSession.getInstance().GetGreetingModelById(id);

		// Both branches look up the same text by the greeting value. Only which label shows it
		// changes.
		if(greetingValueModel.IsGetThis == 1)
		{
			greetingLabel.text = ConfigContext.GetInstance().GetGreetingTextModelById(greetingValueModel.GreetingValue).getText();
			greetingLabel.gameObject.SetActive(true);
			notGetLabel.gameObject.SetActive(false);
		}
		else
		{
			notGetLabel.text = ConfigContext.GetInstance().GetGreetingTextModelById(greetingValueModel.GreetingValue).getText();
			greetingLabel.gameObject.SetActive(false);
			notGetLabel.gameObject.SetActive(true);
		}
	}
}
