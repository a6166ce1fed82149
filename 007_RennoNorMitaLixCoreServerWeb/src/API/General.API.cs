
/*
 * Declares time-range choices and topology scopes; Null is 0, so an unset TimePeriodType defaults
 * to it.
 */
namespace RennoNor.MitaLix.CoreServerWeb.API
{
    public enum TimePeriodType
    {
        Null,   //0
        Last24Hour,
        Today,
        Yesterday,
        ThisWeek,
        LastWeek,
        ThisMonth,
        Last7Days,
        Last30Days,
        LastMonth,
        Customized
    }

    public enum TopologyType
    {
        System = 0,
        Subnet = 1,
        Customized
    }
}
