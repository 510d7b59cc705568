using Newtonsoft.Json;

namespace ObtaTo
{
    /// <summary>
    /// Unit price amount, nested inside the line price.
    /// </summary>
    public class PricePriceAmount
    {
        [JsonProperty("Price.PriceAmount")]
        public string PriceAmount { get; set; }
    }
}
