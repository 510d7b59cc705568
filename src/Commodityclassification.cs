/*
 * Holds the commodity classification of a line item: a list ID and an item code, each under a
 * dotted key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Commodityclassification
    {
        [JsonProperty("CommodityClassification.listID")]
        public string CommodityClassificationlistID { get; set; }
        [JsonProperty("CommodityClassification.Itemcode")]
        public string CommodityClassificationItemcode { get; set; }
    }
}
