// Stand-in for NGUI's UIRect (base of widgets and panels), written from src's calls; src uses it only through subclasses.
using UnityEngine;

public class UIRect : MonoBehaviour
{
}
