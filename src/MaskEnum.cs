/// <summary>
/// Three mask kinds numbered implicitly from 0 to 2, with Mask_Opaque as the default.
/// </summary>
public enum MaskEnum
{
    Mask_Opaque,
    Mask_TransParents,
    Mask_LoadingPic
}
