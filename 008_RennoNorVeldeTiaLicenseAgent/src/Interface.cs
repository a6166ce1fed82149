/*
 * Defines the unit contract the agent starts in order: each unit runs, stops, and exposes its
 * status and name.
 */
namespace RennoNor.VeldeTia.LicenseAgent
{
    public enum Status
    {
        Ready,
        Error,
        Stop
    }

    #region baseUnit

    public interface IBaseUnit
    {
        void Run();
        void Stop();
        Status UnitStatus { get; set; }
        string UnitName { get; set; }
    }

    #endregion baseUnit
}
