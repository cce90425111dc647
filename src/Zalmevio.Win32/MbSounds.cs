namespace Zalmevio
{
    /// <summary>
    /// MessageBeep のサウンド種別
    /// </summary>
    public enum MbSounds : uint
    {
        MB_ICONEXCLAMATION = 0x00000030,
        MB_ICONWARNING = 0x00000030,
    }
}
