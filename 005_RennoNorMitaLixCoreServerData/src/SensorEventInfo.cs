/*
 * Three integer counts named Critical, Warning and Info.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    public class SensorEventInfo
    {
        public int Critical { get; set; }

        public int Warning { get; set; }

        public int Info { get; set; }

    }
}
