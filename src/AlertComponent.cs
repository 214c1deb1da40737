/*
 * Shows a short-lived alert. Start sets the label text, sizes the background to fit it and runs a
 * colour tween. When the tween ends, the alert waits waitTime, slides down by offMove over
 * intervalTime, passes itself to the removal callback and destroys its object. Show reads the text
 * only once, so set alert, function and WaitTime before Start runs.
 */
using UnityEngine;
public class AlertComponent : MonoBehaviour {
	
	public UILabel  label;
	public UISprite background;

	public float offMove = 50;
	private float waitTime = 1f;
	public float intervalTime = 0.5f;
	private string _alert = string.Empty;
	/// <summary>
	/// Set when the slide starts, so a second Dispear call does nothing.
	/// </summary>
	private bool isDispear;
	
	private AlertRemove _function;
	private Transform  selfTransform;

	// Use this for initialization
	void Start () {
		
		selfTransform = transform;
		if (label == null) {
			FindLabel();
		}
		Show();
	}

	void FindLabel () {
		label = GetComponentInChildren<UILabel>();
		if (label == null) {
			UnityEngine.Debug.LogWarning("can not find alert label!!!");
		}

	}
	public AlertRemove function {
		set{
			_function = value;
		}
	}
	
	public string alert {
		set {
			_alert = value;
		}
	}
	
	public float WaitTime {
		set {
			waitTime = value;
		}
	}
	public void Dispear () {
		if (isDispear) {
			return;
		}
		// Cancels the pending delayed call so the slide cannot start a second time.
		CancelInvoke("DispearAlert");
		DispearAlert();	
	}
	
	void Show () {
		label.text = _alert;
		// Adds 30 units of padding, so a 200x40 label gets a 230x70 background.
		background.width = label.width + 30;	
		background.height = label.height + 30;
		iTween.ColorTo(label.gameObject, iTween.Hash("time", intervalTime, "oncomplete", "ShowComplete","oncompletetarget", gameObject));
	}

	void ShowComplete () {
		Invoke("DispearAlert", waitTime);
	}

	void DispearAlert () {
		// The transform is null before Start and after Dispose, so the slide is skipped then.
		if (selfTransform == null) {
			return;
		}
		isDispear = true;
		float toY = selfTransform.localPosition.y - offMove;
		Vector3 toPos = new Vector3(selfTransform.localPosition.x, toY, selfTransform.localPosition.z);
		// Two position tweens are started, but only the iTween completion calls DispearComplete.
		TweenPosition.Begin(gameObject, intervalTime, toPos);
		iTween.MoveTo(gameObject, iTween.Hash("time", intervalTime, "y", toY, "islocal", true, "oncomplete", "DispearComplete","oncompletetarget", gameObject));
	}

	void DispearComplete () {
		if (_function != null) {
			// The callback runs before Destroy, so its receiver still gets a live component.
			_function(this);
		}
		if (gameObject != null) {
			Destroy(gameObject);
		}
	}

	protected void Dispose (bool disposing) {
		if (!_disposed) {
			if (disposing) {
				Destroy(gameObject);
				selfTransform = null;
			}
		}
		_disposed = true;
	}

	private  bool _disposed = false;

}
