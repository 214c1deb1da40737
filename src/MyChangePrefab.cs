/*
 * Each time it is enabled, rerolls every coin in the controller's goldCoins as yinBi or jinBi,
 * setting its type, sound number and mesh to match.
 */
using UnityEngine;

public class MyChangePrefab : MonoBehaviour {

	/// <summary>
	/// The conteroller.
	/// </summary>
	public GoldCoinCombineController conteroller;
	/// <summary>
	/// The jin bi mesh filter.
	/// </summary>
	public MeshFilter	JinBiMeshFilter;
	/// <summary>
	/// The yin bi mesh filter.
	/// </summary>
	public MeshFilter	YinBiMeshFilter;

	void OnEnable () {
	Transform[] gold =	conteroller.goldCoins;

		foreach (Transform tran in gold) {
			// The mesh comes from the first MeshFilter under the coin's first child.
			MeshFilter meshFilter = tran.GetChild(0).GetComponentInChildren<MeshFilter>();
			// The roll is 0–99: above 25 gives yinBi on 74 of 100 rolls, and 0–25 gives jinBi on
			// 26.
			int rate = UnityEngine.Random.Range(0,100);
			if (rate >25) {
				tran.GetComponent<GoldCoinRoot>().tiaoZiType = TiaoZiType.yinBi;
				tran.GetComponent<GoldCoinRoot>().goldAudioNumber = goldAudioNumberEnum.four;
				meshFilter.mesh = YinBiMeshFilter.mesh;  
			}else {
				tran.GetComponent<GoldCoinRoot>().tiaoZiType = TiaoZiType.jinBi;
				tran.GetComponent<GoldCoinRoot>().goldAudioNumber = goldAudioNumberEnum.seven;
				meshFilter.mesh = JinBiMeshFilter.mesh;
			}
		}
	}
}
