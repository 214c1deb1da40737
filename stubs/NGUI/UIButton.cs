// Stand-in for NGUI's UIButton, written from src's calls (onClick list, enabled).
using System.Collections.Generic;

public class UIButton : UIButtonColor
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	// Receives the "OnClick" message that UICamera.Click sends; a disabled button ignores it.
	void OnClick()
	{
		if (enabled) EventDelegate.Execute(onClick);
	}
}
