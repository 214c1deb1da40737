/// <summary>
/// Values are implicit, from Normal as 0 to FloorC as 26. Blank lines do not count, but inserting a
/// member renumbers every member after it.
/// </summary>
public enum CameraMoveType 
{
    Normal,
    Ramp,
    RampOver,
    Spiral,
    SpiralOver,
    Arc,
    Wing,
    WingOver,
    CableWay,
    CableWayOver,

    RampSheepCountry,
    RampSheepCountryMiddle,
    RampSheepCountryLeft,
    RampOverSheepCountry,

    Activity,

    ArchedDoor,

    TransitionA,
    TransitionB,
    TransitionBOver,
    TransitionAOver,

    FeixingQi,
    FeixingQiOver,


    FlyCraft,
    FlyCraftOver,

    FloorA,
    FloorB,
    FloorC,



}
