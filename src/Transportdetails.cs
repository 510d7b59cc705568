/*
 * Holds transport details keyed by property names. Most fields are typed object, so any JSON value
 * is stored untyped.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Transportdetails
    {
        public object TransId { get; set; }
        public object TransName { get; set; }
        public object TransMode { get; set; }
        /// <summary>
        /// Distance is a non-nullable int, so it reads 0 when its key is absent, and Newtonsoft
        /// raises an error on a JSON null here.
        /// </summary>
        public int Distance { get; set; }
        public object TransDocNo { get; set; }
        public object TransDocDt { get; set; }
        public object VehNo { get; set; }
        public object VehType { get; set; }
    }
}
