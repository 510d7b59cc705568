using Newtonsoft.Json;

namespace ObtaTo
{
    /// <summary>
    /// Line item price, with its base quantity and the price-level allowance.
    /// </summary>
    public class Price
    {
        [JsonProperty("Price.BaseQuantity")]
        public string PriceBaseQuantity { get; set; }
        [JsonProperty("Price.BaseQuantityUOM")]
        public string PriceBaseQuantityUOM { get; set; }
        /// <summary>
        /// Serializes as a nested object under "Price.PriceAmount".
        /// </summary>
        [JsonProperty("Price.PriceAmount")]
        public PricePriceAmount PricePriceAmount { get; set; }
        public AlwChg AlwChg { get; set; }
    }
}
