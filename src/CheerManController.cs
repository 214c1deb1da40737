/*
 * On start, gives its TweenPosition a random target height and duration and sets it to ping-pong,
 * so each instance bobs at its own pace.
 */
using UnityEngine;

public class CheerManController : MonoBehaviour
{
    public TweenPosition thisTweenPosition;
    private float[] heights = new float[] { 0.4f, 0.45f };
    private float[] times = new float[] { 0.3f, 0.31f, 0.32f, 0.33f, 0.34f, 0.35f, 0.36f, 0.37f, 0.38f, 0.39f, 0.40f };
    

    void Start()
    {
        UpdateTweenPositionData();
    }

    private void UpdateTweenPositionData()
    {
        if (thisTweenPosition != null)
        {
            // The int overload of Random.Range excludes the upper bound, so the index is always a
            // valid array index.
            thisTweenPosition.to = new Vector3(0, heights[UnityEngine.Random.Range(0, heights.Length)], 0);
            thisTweenPosition.duration = times[UnityEngine.Random.Range(0, times.Length)];
            thisTweenPosition.style = UITweener.Style.PingPong;
        }
        else
        {
            Debug.Log("TweenPosition is null");
        }
    }
}
