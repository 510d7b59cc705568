namespace ObtaTo
{
    /// <summary>
    /// OAuth token body, parsed by the caller from the token response's results.
    /// </summary>
    public class LANDENEXToken
    {
        public string access_token { get; set; }
    }
}
