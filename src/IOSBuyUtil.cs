/*
 * Unity component that keeps a private array of six in-app product identifier strings next to
 * static BuyItem and ItemSuccessful entry points.
 */
using UnityEngine;

public class IOSBuyUtil : MonoBehaviour
{
		private string[] items = new string[]{
				"com.dorsalio.xyykp.star_12000",
				"com.dorsalio.xyykp.star_40000",
				"com.dorsalio.xyykp.star_7000",
				"com.dorsalio.xyykp.baoshi_20",
				"com.dorsalio.xyykp.baoshi_210",
				"com.dorsalio.xyykp.baoshi_50"
		};

		// Use this for initialization
		void Start ()
		{
	
		}
	
		public static void BuyItem ()
		{
		}

		public static void ItemSuccessful ()
		{
		
		}
}
