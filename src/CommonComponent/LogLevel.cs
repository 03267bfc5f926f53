/*
 * Orders log levels so that Error is zero, Warning is one and Info is two.
 */
namespace CommonComponent
{
    public enum LogLevel
    {

        Error = 0,
        Warning = 1,
        Info = 2,

    }
}
