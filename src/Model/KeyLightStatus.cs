/*
 * Lists key-lock states, pairing each of three lock keys with an enabled and a disabled value.
 */
namespace LuckyDraw.Model
{
    public enum KeyLightStatus
    {
        Enabled,
        CapsLockEnabled,
        CapsLockDisabled,
        NumLockEnabled,
        NumLockDisabled,
        ScrollLockEnabled,
        ScrollLockDisabled
    }
}
