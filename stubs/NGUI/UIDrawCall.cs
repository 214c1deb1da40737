// Stand-in for NGUI's UIDrawCall, written from src's calls (the Clipping values DailyQuestUI sets).
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping { None, SoftClip }
}
