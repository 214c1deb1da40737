/// <summary>
/// Successed is 0, so an unset default value reads as success, and Failure is 1.
/// </summary>
public enum RechargeSuccessAndFail
{
    Successed = 0,
    Failure = 1
}
