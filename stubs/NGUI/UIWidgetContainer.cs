// Stand-in for NGUI's UIWidgetContainer (base of grids, tables, buttons, bars), written from src's calls.
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}
