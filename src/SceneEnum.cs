/// <summary>
/// Three scenes with explicit values from 0 to 2, with HaiDao as the default.
/// </summary>
public enum SceneEnum
{
    HaiDao =0,
    TianMaCheng=1,
    YangCun=2,
}
