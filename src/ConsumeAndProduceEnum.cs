/// <summary>
/// Marks a flow as Consume, implicitly 0, or as Produce, implicitly 1.
/// </summary>
public enum ConsumeAndProduceEnum
{
    Consume,
    Produce
}
