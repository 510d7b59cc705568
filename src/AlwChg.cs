namespace ObtaTo
{
    /// <summary>
    /// Allowance on the line price: its amount and base amount, kept as strings.
    /// </summary>
    public class AlwChg
    {
        public string Amt { get; set; }
        public string BaseAmt { get; set; }
    }
}
