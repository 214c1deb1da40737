/*
 * Each frame raises the UITexture material's "_Progress" shader float by 0.001, starting from
 * 0.001.
 */
using UnityEngine;

public class LoadingPress : MonoBehaviour
{
		private UITexture tex;
		
		private float x = 0.001f;

		void Start ()
		{
				tex = this.gameObject.GetComponent<UITexture> ();
		}

		void Update ()
		{
				x += 0.001f;
				tex.material.SetFloat ("_Progress", x);
		}
}
