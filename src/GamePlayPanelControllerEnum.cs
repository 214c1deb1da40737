/// <summary>
/// Eight panel entries numbered implicitly, from ShowCoolDown as 0 to UpdateInfo as 7.
/// </summary>
public enum GamePlayPanelControllerEnum
{
    ShowCoolDown,
    ShowRelivePanel,
    UpdateHP,
    StartCountDown,
    OnChangeActivityName,
    OnActivityFinish,
    OnActivityDie,
    UpdateInfo
}
