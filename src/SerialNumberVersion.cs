/*
 * Serial-number versions that ReadSerialNumber reports through its ref argument.
 */
namespace ClockSource
{
    public enum SerialNumberVersion
    {
        old,
        Legacy,
        Version1
    }
}
