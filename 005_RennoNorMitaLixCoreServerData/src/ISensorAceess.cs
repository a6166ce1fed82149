namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Marks the access classes of merged sensor data (SensorMergeAccess&lt;T&gt;).
    /// </summary>
    public interface ISensorAceess
    {
    }
}
