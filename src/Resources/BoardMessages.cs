namespace ClockSource
{
    /// <summary>
    /// Each value is the index of its text in SharedVariables.messages; the two must stay in step.
    /// </summary>
    public enum BoardMessages
    {
        Connected = 0,
        Connecting = 1,
        Disconnected = 3,
        ErrorConnection = 5,
        UnexpectedError = 6,
        ClockApplied = 64
    }
}
