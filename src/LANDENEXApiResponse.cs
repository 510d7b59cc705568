namespace ObtaTo
{
    /// <summary>
    /// What a call to the service returns: the raw response body and its HTTP status code.
    /// </summary>
    public class LANDENEXApiResponse
    {
        public string results { get; set; }
        public int StatusCode { get; set; }
    }
}
