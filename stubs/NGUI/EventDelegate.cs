// Stand-in for NGUI's EventDelegate, written from src's calls (StartButton: EventDelegate.Add(button.onClick, callback)).
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	private Callback callback;

	private EventDelegate(Callback callback)
	{
		this.callback = callback;
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		EventDelegate d = new EventDelegate(callback);
		list.Add(d);
		return d;
	}

	// Runs every callback of the list (a copy, so a callback may change the list).
	internal static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in new List<EventDelegate>(list))
			if (d.callback != null) d.callback();
	}
}
