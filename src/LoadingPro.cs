/*
 * Transition scene shown between levels. On start it shows a random tip and asks LoadingController
 * to load the remembered target scene. Each frame it then draws that controller's asyOpera
 * progress with the same 0.1 offset as the boot screen, so raw 0.9 shows as 100%.
 */
using UnityEngine;
using System.Collections;

public class LoadingPro : MonoBehaviour
{
		public UILabel tipsLabel;
		public UILabel progressLabel;
		public UISprite progressSprite;
		private bool isLoading;
		public UIProgressBar progressBar;
		public int progressBarSize = 337; //进度条总长度

		void Start ()
		{
				UpdateTips ();
				StartLoadingSence ();       
		}

		private void StartLoadingSence ()
		{
				this.StartCoroutine (LoadingScene ());
		}

		private void UpdateTips ()
		{
				TipsModel model = ConfigContext.GetInstance ().GetRandomTips ();
				tipsLabel.text = model.getText ();
		}

		/// <summary>
		/// LoadSecens assigns asyOpera before returning, so Update can read it as soon as isLoading
		/// is true.
		/// </summary>
		IEnumerator LoadingScene ()
		{
				isLoading = true;       
				LoadingController.Instance.LoadSecens ();    //载入关卡
				yield return null;

		}
		
		void Update ()
		{
				if (isLoading) {

						this.progressLabel.text = System.Math.Floor ((LoadingController.Instance.asyOpera.progress + 0.1f) * 100) + "%";
						
						// Hides the fill sprite while raw progress is below 0.1.
						if (LoadingController.Instance.asyOpera.progress < 0.1f) {
								this.progressSprite.gameObject.SetActive (false);
						} else {
								this.progressSprite.gameObject.SetActive (true);
						}

						this.progressBar.value = LoadingController.Instance.asyOpera.progress + 0.1f;
						
				}
		} 
}
