namespace LogViewer
{
    /// <summary>
    /// The outcome of one attempt, carried as one value: whether it succeeded, what it made and
    /// the error it met.
    /// </summary>
    public class CommandResult<TSucceeded, TClient, TError>
    {
        public CommandResult(TSucceeded succeeded, TClient client, TError error)
        {
            Succeeded = succeeded;
            Client = client;
            Error = error;
        }

        public TSucceeded Succeeded { get; private set; }

        public TClient Client { get; private set; }

        public TError Error { get; private set; }
    }
}
