/*
 * Lists user kinds; None is zero, the default for an unset field.
 */
namespace LuckyDraw.Model
{
    public enum UserType
    {
        None,
        Amdin,
        User
    }
}
