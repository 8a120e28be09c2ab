/*
 * Has no explicit values, so Tape is 0 and each later member is one higher; with no Undef member,
 * 0 means Tape.
 */
namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// 用紙種別
    /// </summary>
    internal enum LmfMediaType
    {
        Tape,
        MaxTube,
        GenericTube,
        ShrinkableTube,
        NonPvcTube,
        NamePlate03,
        NamePlate05,
        MaxLabel,
        GenericLabel,
        FlatTube,
        IdPlate,
        OvalTube,
        MaxGripTube,
    }
}
