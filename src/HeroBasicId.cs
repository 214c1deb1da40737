/*
 * Integer ids for four heroes, numbered 1001 to 1004.
 */
using UnityEngine;

public class HeroBasicId  {

	public static int XYY  = 1001;
	public static int MYY  = 1002;
	public static int LYY  = 1003;
	public static int XHH  = 1004;
	
}
