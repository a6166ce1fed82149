/*
 * Widens a time range to whole weeks that start on Monday, and moves a start time forward by one
 * statistics step. WeekSpanTime changes its ref arguments in place and keeps the time of day.
 * GetNextTime returns a new value and leaves the caller's variable alone.
 */
using System;

namespace RennoNor.MitaLix.CoreServerData
{
    public class SensorStatTools
    {
        public static void WeekSpanTime(ref DateTime fromTime, ref DateTime toTime)
        {
            // A Monday fromTime matches no branch and stays as it is; a Thursday at 10:00 drops
            // three days to that week's Monday at 10:00.
            if (fromTime.DayOfWeek == DayOfWeek.Tuesday)
            {
                fromTime = fromTime.AddDays(-1);
            }
            else if (fromTime.DayOfWeek == DayOfWeek.Wednesday)
            {
                fromTime = fromTime.AddDays(-2);
            }
            else if (fromTime.DayOfWeek == DayOfWeek.Thursday)
            {
                fromTime = fromTime.AddDays(-3);
            }
            else if (fromTime.DayOfWeek == DayOfWeek.Friday)
            {
                fromTime = fromTime.AddDays(-4);
            }
            else if (fromTime.DayOfWeek == DayOfWeek.Saturday)
            {
                fromTime = fromTime.AddDays(-5);
            }
            else if (fromTime.DayOfWeek == DayOfWeek.Sunday)
            {
                fromTime = fromTime.AddDays(-6);
            }

            // Each branch lands on a Monday, which no later test matches, so these separate ifs
            // never move toTime twice. A Tuesday goes six days on to the next Monday, a Sunday
            // goes one day on, and a Monday stays.
            if (toTime.DayOfWeek == DayOfWeek.Tuesday)
            {
                toTime = toTime.AddDays(6);
            }
            if (toTime.DayOfWeek == DayOfWeek.Wednesday)
            {
                toTime = toTime.AddDays(5);
            }
            if (toTime.DayOfWeek == DayOfWeek.Thursday)
            {
                toTime = toTime.AddDays(4);
            }

            if (toTime.DayOfWeek == DayOfWeek.Friday)
            {
                toTime = toTime.AddDays(3);
            }
            if (toTime.DayOfWeek == DayOfWeek.Saturday)
            {
                toTime = toTime.AddDays(2);
            }
            if (toTime.DayOfWeek == DayOfWeek.Sunday)
            {
                toTime = toTime.AddDays(1);
            } 
        }

        public static DateTime GetNextTime(DateTime startTime, StatStep step)
        {
            if (step == StatStep.Hour)
            {
                startTime = startTime.AddHours(1);
            }
            else if (step == StatStep.Day)
            {
                startTime = startTime.AddDays(1);
            }
            else if (step == StatStep.Week)
            {
                startTime = startTime.AddDays(7);
            }
            else if (step == StatStep.Month)
            {
                // AddMonths clamps the day, so the 31st of a month moves to the 30th when the next
                // month has only 30 days.
                startTime = startTime.AddMonths(1);
            }
            // Any other StatStep value returns startTime unchanged, so a loop stepping with it
            // would never advance.
            return startTime;
        }
    }
}
