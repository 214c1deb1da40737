/// <summary>
/// Seven session notifications numbered implicitly, from OnPlayerLogin as 0 to LoadSecens as 6.
/// </summary>
public enum SessionNotifyEnum
{
    OnPlayerLogin,
    OnDownloadBackdata,
    OnDownNotice,
    OnPlayBGMusic,
    StopAudio,
    OnChangeVolume,
    LoadSecens
}
