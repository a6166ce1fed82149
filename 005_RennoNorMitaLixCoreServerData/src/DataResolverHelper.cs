/*
 * Turns a reference time into the bounds used by data merge and data clear work. Each method
 * rebuilds the calendar date of dt from DateTime.MinValue by adding year, then month, then day,
 * and then applies a mode-specific offset. Seconds and smaller units are dropped, and a negative
 * offset rolls back across day, month or year boundaries.
 */
using System;
using MongoDB.Driver;
using RennoNor.MitaLix.Common;
using MongoDB.Bson;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 从原来的DataResolver中分离的， 通用处理方法的 类
    /// </summary>
    public class DataResolverHelper
    {
        /// <summary>
        /// DataMerge的有关设定。
        /// </summary>
        public static void SettingDataMergetDateTime(DateTime dt, MergeType mode, ref DateTime startTime, ref DateTime endTime)
        {
            // Both bounds start at MinValue, and a mode not handled below leaves them there.
            startTime = DateTime.MinValue;
            endTime = DateTime.MinValue;
            if (mode == MergeType.Half)
            {
                // Half mode picks the last finished half hour. At 10:15 it gives 09:30 to 10:00,
                // and at 10:45 it gives 10:00 to 10:30. At 00:10 the hour offset of -1 rolls back
                // to 23:30 of the day before.
                if (dt.Minute < 30)
                {
                    startTime = startTime.AddYears(dt.Year - 1)
                        .AddMonths(dt.Month - 1)
                        .AddDays(dt.Day - 1)
                        .AddHours(dt.Hour - 1)
                        .AddMinutes(30);
                }
                else
                {
                    startTime = startTime.AddYears(dt.Year - 1)
                        .AddMonths(dt.Month - 1)
                        .AddDays(dt.Day - 1)
                        .AddHours(dt.Hour);
                }
                endTime = startTime.AddMinutes(30);
            }
            else if (mode == MergeType.TwoH)
            {
                // At any minute of 10:xx the window is 08:00 to 10:00.
                startTime = startTime.AddYears(dt.Year - 1)
                     .AddMonths(dt.Month - 1)
                     .AddDays(dt.Day - 1)
                     .AddHours(dt.Hour - 2);
                endTime = startTime.AddHours(2);
            }
            else if (mode == MergeType.Day)
            {
                // Day mode covers the whole day before dt. A dt on the 1st gives the last day of
                // the previous month.
                startTime = startTime.AddYears(dt.Year - 1)
                   .AddMonths(dt.Month - 1)
                   .AddDays(dt.Day - 2);
                endTime = startTime.AddDays(1);
            }
        }

        /// <summary>
        /// DataClear的有关设定。
        /// </summary>
        public static void SettingDataClearDateTime(DateTime dt, DataStoreType mode, ref DateTime endTime)
        {
            endTime = DateTime.MinValue;
            if (mode == DataStoreType.Real)
            {
                // Truncates dt to the hour and goes back 25*42 = 1050 minutes, so 10:40 gives
                // 16:30 of the day before.
                endTime = endTime
                        .AddYears(dt.Year - 1)
                        .AddMonths(dt.Month - 1)
                        .AddDays(dt.Day - 1)
                        .AddHours(dt.Hour)
                        .AddMinutes(-25 * 42);
            }
            else if (mode == DataStoreType.Half)
            {
                // Goes back 550 hours from the hour of dt and adds 30 minutes only when the minute
                // is above 30. A minute of exactly 30 adds nothing.
                endTime = endTime
                       .AddYears(dt.Year - 1)
                       .AddMonths(dt.Month - 1)
                       .AddDays(dt.Day - 1)
                       .AddHours(dt.Hour - 25 * 22).AddMinutes((dt.Minute > 30) ? 30 : 0);
            }
            else if (mode == DataStoreType.TwoH)
            {
                endTime = endTime
                  .AddYears(dt.Year - 1)
                  .AddMonths(dt.Month - 1)
                  .AddDays(dt.Day - 1)
                  .AddHours(dt.Hour - 25 * 88); ;
            }
            else if (mode == DataStoreType.Day)
            {
                // The day offset is dt.Day - 1 - 1100, so the result is midnight 1100 days before
                // the date of dt.
                endTime = endTime
                  .AddYears(dt.Year - 1)
                  .AddMonths(dt.Month - 1)
                  .AddDays(dt.Day -  25 * 44 - 1);
            }
        }
    }
}
