/// <summary>
/// Names sound cues with explicit int values that are not in declaration order, since the UI
/// entries 14024 to 14029 come after 14060. Values such as 14026 or 14061 to 14065 have no member,
/// so casting one of them gives an unnamed value.
/// </summary>
public enum AudioTypeEnum
{
    UINumberRoll = 14008,
    Kick = 14039,
    Water = 14041,
    Iron = 14042,
    Stone = 14043,
    Box = 14044,
    BarrierFall = 14045,
    Win = 14046,
    Fail = 14047,
    RockFall = 14048,
    Run = 14049,
    BossCreateItem = 14050,
    Orangutan = 14051,
    Ox = 14052,
    GameBegin = 14053,
    HTLStartVoice1 = 14054,
    HTLStartVoice2 = 14055,
    BossStart = 14056,
    BossEnd = 14057,
    BossWin = 14058,
    JumpBoy = 14059,
    JumpGirl = 14060,
    UIBotton = 14024,
    UIPlayGame = 14025,
    UICOngtatulation = 14027,
    UIStarFly = 14028,
    UILuckDraw = 14029,
    RedBag = 14066,
    Settlement = 14067,
}
