namespace Zalmevio
{
    /// <summary>
    /// MessageBeep のサウンド種別
    /// </summary>
    public enum MbSounds : uint
    {
        MB_OK = 0x00000000,
        MB_ICONHAND = 0x00000010,
        MB_ICONQUESTION = 0x00000020,
        MB_ICONEXCLAMATION = 0x00000030,
        MB_ICONWARNING = 0x00000030,
        MbWarning = 0x00000030,
        MB_ICONASTERISK = 0x00000040,
        MB_SIMPLEBEEP = 0xFFFFFFFF
    }
}
