using UnityEngine;

/**
 * 大浪物体脚本
 * ---场景控制---
 */
public class AddMegaWave : MonoBehaviour {
	
	
}
