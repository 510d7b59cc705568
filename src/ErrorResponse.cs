namespace ObtaTo
{
    /// <summary>
    /// Error body returned by the service for a refused request. No member of it is read.
    /// </summary>
    public class ErrorResponse
    {
    }
}
