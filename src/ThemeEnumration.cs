/*
 * Theme choices; Fenlato is the only value.
 */
namespace ClockSource
{
    public enum ThemeEnumration
    {
        Fenlato
    }
}
