// Stand-in for NGUI's UITexture, written from src's calls (LoadingPress: material).
using UnityEngine;

public class UITexture : UIBasicSprite
{
	private Material mat;

	// The editor gives a UITexture its material; here one is made on first use.
	public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
}
