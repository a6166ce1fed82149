/*
 * Carries one nullable flag for the safeguard engine status, which may also hold no value.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    public class SafeguardEngineStatusEntity
    {
        public bool? SafeguardEngineStatus { get; set; }
    }
}
