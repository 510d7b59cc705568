/*
 * Holds the payee identifiers, name and legal registration, each with its scheme code. There are
 * no attributes, so the lower-case property names are the keys as spelled.
 */
namespace ObtaTo
{
    public class Payee
    {
        public string payeeidentifier { get; set; }
        public string payeeidentifierSchemeIdentifier { get; set; }
        public string payeename { get; set; }
        public string payeelegalRegistrationIdentifier { get; set; }
        public string payeelegalRegistrationIdentifierSchemeIdentifier { get; set; }
    }
}
