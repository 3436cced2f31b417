/*
 * Two-valued print direction, normal or reversed: POSITIVE is 0 and REVERSE is 1.
 */
namespace DeviceLib.print.core
{
    public enum DIRECTION
    {
        POSITIVE,
        REVERSE
    }
}
