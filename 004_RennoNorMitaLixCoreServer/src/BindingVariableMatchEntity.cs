/*
 * Value type holding one matched OID with its description and value description.
 */
namespace RennoNor.MitaLix.CoreServer
{
    internal struct BindingVariableMatchEntity
    {
        public string MatchedOID { get; set; }
        public string MatchedOIDDesc { get; set; }
        public string MatchedValueDesc { get; set; }
    }
}
