/*
 * Animates a collected pickup flying to a target. Enabling schedules Dispear after lifeTime;
 * Dispear, Show or Show(int) start MoveStar. MoveStar steps the object along a Bezier curve
 * through randomly picked control points to flyEndPoint, one frame per step. It then hides the
 * object and, for non-RedBag types, triggers the panel's collection animation.
 */
using System.Collections;
using UnityEngine;

public class ShowGetGoldCoin : MonoBehaviour {
    public float lifeTime = 0.2f;
	public TextMesh showScore;
	bool isDispear;
	private Transform selfTransform;
	///星星飞行点--金币轨迹计数器
    public int maxBezierCount = 20;
    public FlyItemTypeEnum flyItemType = FlyItemTypeEnum.RedBag;
    public Vector3 flyEndPoint;
    public Transform[] bezierP2;
    public Transform[] bezierP3;
    public UILabel collectionWordsLabel;
    public GameObject jinBiPic;
    public GameObject yinBiPic;
	/// <summary>
	///---当前对象transform
	/// </summary>
	
	void Start () {
		this.selfTransform = this.transform;
	}

    void OnEnable () {
		// For RedBag items the icon follows the session's JinBiOrYinBi value; any other value
		// leaves both icons as they were.
		Invoke ("Dispear", lifeTime);

		if (FlyItemTypeEnum.RedBag == flyItemType) {
			if (PlayerSession.getInstance().JinBiOrYinBi == TiaoZiType.jinBi){
				jinBiPic.SetActive(true);
				yinBiPic.SetActive(false);
			}
			if (PlayerSession.getInstance().JinBiOrYinBi == TiaoZiType.yinBi){
				jinBiPic.SetActive(false);
				yinBiPic.SetActive(true);
			}
		}
	}

    public void ShowWords (string collectionWords) {
        if(collectionWordsLabel != null) {
            collectionWordsLabel.text = collectionWords;
        }
    }

	public void SetIcon () {
		
	}

	public void Dispear () {
		// Keeps the scheduled Dispear from starting a second flight after Show has already started
		// one.
		if (isDispear) return;
		this.DispearAlert ();
	}

	public void SetScore (int score) {
		this.showScore.text = score.ToString();
    }

	public void Show (int score) {
		this.DispearAlert ();
	}

	public void Show () {
		this.DispearAlert ();
	}

	/// <summary>
	///---设定星星飞行贝塞尔曲线终止点
	/// </summary>
	public void SetFlyEndPoint(Vector3 flyPoint) {
				this.flyEndPoint = flyPoint;
	}
	/// <summary>
	///---设定贝塞尔曲线二级节点
	/// </summary>
	public void SetBezierP2(Transform[] p2) {
				this.bezierP2 = p2;
	}
	/// <summary>
	///---设定贝塞尔曲线3级节点
	/// </summary>
	public void SetBezierP3(Transform[] p3) {
				this.bezierP3 = p3;
	}

	void DispearAlert () {
		// selfTransform is set in Start, so a call made before Start returns without flying.
		if (selfTransform == null) {
						return;
				}
		isDispear = true;
		StartCoroutine (MoveStar ());
	}
	/// <summary>
	///---贝塞尔曲线实现飞行
	/// </summary>
	private IEnumerator MoveStar () {
		// bezierP2 and bezierP3 must both be non-empty, since an index is drawn from each.
		int index = UnityEngine.Random.Range(0, bezierP2.Length);
		int index2 = UnityEngine.Random.Range(0, bezierP3.Length);
		Bezier myBezier = new Bezier(this.transform.localPosition, bezierP2[index].localPosition, bezierP3[index2].localPosition, flyEndPoint);

        for (int i = 0; i < maxBezierCount; i++) {
			// t = i / maxBezierCount, so with 20 steps t runs 0, 0.05, … 0.95 and the loop ends
			// one step short of t = 1.
			this.transform.localPosition = myBezier.GetPointAtTime(i * (1f / float.Parse(maxBezierCount.ToString())));
			yield return null;
		}
		DispearComplete ();
	}
	/// <summary>
	///------飞行结束，收集完成不显示；
	/// </summary>
	void DispearComplete () {
		this.gameObject.SetActive (false);
        if (flyItemType != FlyItemTypeEnum.RedBag)
        {
            GamePlayPanelController.getInstance().ShowGetCollectionAnimation(this.flyItemType);
        }
        if (flyItemType == FlyItemTypeEnum.CollectionWords) {
            CollectionWordsOnGameplay.GetInstance().ShowCurrentGet();
        }
	}
}
