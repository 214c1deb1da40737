/// <summary>
/// Sets the session's GoldCoinStep to 2, which RelivePanel shows as doubled.
/// </summary>
public class DoubleGoldCoinSkill : GameBaseSkill
{
    public override void Release()
    {
        PlayerSession.getInstance().GoldCoinStep = 2;
    }
}
