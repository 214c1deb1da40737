using UnityEngine;

/// <summary>
/// A group of coins placed together; MyChangePrefab turns each of them gold or silver.
/// </summary>
public class GoldCoinCombineController : MonoBehaviour
{
    public Transform[] goldCoins;
}
