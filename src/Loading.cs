/*
 * Boot screen. It shows a logo for myLoadingWaitingTime seconds, then switches to the loading view
 * and asks LoadingController to log in or prepare offline data. When that finishes, the callback
 * starts an async load of the "Menu" scene, and Update mirrors its progress on a label, sprite and
 * bar.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{
		public UILabel tipsLabel;
		public UILabel progressLabel;
		public UISprite progressSprite;
		public UIProgressBar progressBar;

		public int progressBarSize = 337; //进度条总长度
		public int linJieDian = 99; //临界点

		public GameObject loadingGameObjcet;
		public GameObject ourLogGameObjcet;

		private AsyncOperation asyOpera;
		private string loadingLevel;
		private int progress;

		private bool isLoading;
		private bool isStartLoadingScene = true;

		public float myLoadingWaitingTime = 4f;


		void Start ()
		{

				ourLogGameObjcet.SetActive (true);
				loadingGameObjcet.SetActive (false);
		
				// Started by name, so the coroutine can also be stopped by that name.
				this.StartCoroutine ("StartGame");
		
		}

	IEnumerator StartGame()
		{
				yield return new WaitForSeconds (myLoadingWaitingTime);
				ourLogGameObjcet.SetActive (false);
				loadingGameObjcet.SetActive (true);
				LoadingController.Instance.LoadingNetWorkData (this.StartLoadingSence);
		}

		private void StartLoadingSence ()
		{
				this.StartCoroutine (LoadingScene ());
		}

		/// <summary>
		/// isLoading becomes true in the same frame step that assigns asyOpera, so Update never
		/// reads a null operation while the flag is set.
		/// </summary>
		IEnumerator LoadingScene ()
		{
				yield return new WaitForEndOfFrame ();
				isLoading = true;       
				asyOpera = Application.LoadLevelAsync ("Menu");
				yield return asyOpera;
				isLoading = false;
		
		}

		void Update ()
		{
				if (isLoading) {
						// Adds 0.1 to Unity's load progress, so raw 0.9 shows as 100% and raw 0.45
						// shows as floor(55) = 55%.
						this.progressLabel.text = System.Math.Floor ((this.asyOpera.progress + 0.1f) * 100) + "%";
						// Below 0.1 raw progress the fill sprite is hidden rather than drawn
						// nearly empty.
						if (this.asyOpera.progress < 0.1f) {
								this.progressSprite.gameObject.SetActive (false);
						} else {
								this.progressSprite.gameObject.SetActive (true);
						}
						this.progressBar.value = this.asyOpera.progress + 0.1f;
				}
		} 
}
