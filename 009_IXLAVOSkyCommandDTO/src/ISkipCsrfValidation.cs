namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// Marks a request that the web service accepts without a CSRF token.
    /// </summary>
    public interface ISkipCsrfValidation
    {
    }
}
