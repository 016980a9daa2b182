namespace ClockSource
{
    /// <summary>
    /// Each value is the index of its text in SharedVariables.messages; the two must stay in step.
    /// </summary>
    public enum BoardMessages
    {
        ErrorConnection = 5
    }
}
