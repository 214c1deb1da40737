using UnityEngine;
using System.Collections;

/// <summary>
/// The run's camera (with its SmoothFollow): it looks at the hero from camTargetPerf for the intro,
/// then SmoothFollow swings it behind the hero and hands over to the CameraPoint that runs with him.
/// </summary>
public class CameraController : MonoBehaviour
{
    public static CameraController Instance;

    public CameraPoint cameraPoint;
    public SmoothFollow smoothScript;

    void Awake()
    {
        Instance = this;
    }

    public float GetSmoothScriptDistance()
    {
        return smoothScript.distance;
    }

    public float GetSmoothScriptHeight()
    {
        return smoothScript.height;
    }

    /// <summary>
    /// Intro of a run: the camera point rides on the hero at camTargetOrig, the camera starts at
    /// camTargetPerf facing the hero and SmoothFollow moves it back (StartStepOne); the rest of the
    /// intro runs from SmoothFollow and CameraPoint and ends with GamePlay.StartCountDown.
    /// </summary>
    public void InitCameraPos(Transform camTargetPerf, Transform camTargetOrig)
    {
        cameraPoint.transform.parent = camTargetOrig;
        cameraPoint.transform.localPosition = Vector3.zero;
        transform.position = camTargetPerf.position;
        transform.LookAt(cameraPoint.transform);
        smoothScript.target = cameraPoint.transform;
        smoothScript.StartStepOne();
    }

    public void MoveCameraForDisplayHero()
    {
        smoothScript.MoveCameraForDisplayHero();
    }

    public void PauseFollow(bool isPause)
    {
        smoothScript.enabled = !isPause;
    }

    /// <summary>
    /// Eases the follow distance and height from their start values to the end values in time.
    /// </summary>
    public void SmoothMoveToTarget(float startDistance, float startHeight, float endDistance, float endHeight, float time)
    {
        StopCoroutine("SmoothMove");
        StartCoroutine("SmoothMove", new float[] { startDistance, startHeight, endDistance, endHeight, time });
    }

    private IEnumerator SmoothMove(float[] values)
    {
        float t = 0f;
        while (t < values[4])
        {
            smoothScript.distance = Mathf.Lerp(values[0], values[2], t / values[4]);
            smoothScript.height = Mathf.Lerp(values[1], values[3], t / values[4]);
            t += Time.deltaTime;
            yield return null;
        }
        smoothScript.distance = values[2];
        smoothScript.height = values[3];
    }
}
