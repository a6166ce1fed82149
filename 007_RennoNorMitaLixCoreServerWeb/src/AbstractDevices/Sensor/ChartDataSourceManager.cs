namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Web;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// Builds the JSON series the chart script draws (see BaseChartControl.DataSource).
    /// </summary>
    public static class ChartDataSourceManager
    {
        /// <summary>
        /// Prefix of the session entries holding a device's real-time chart points.
        /// </summary>
        public const string RealTimeSessionPrefix = "SESSION_REALTIME_";

        private static readonly string[] NonValueColumns = { "_id", "DevId", "ExecTime", "IsEffective", "SensorName", "ExtensionData", "ifIndex" };

        /// <summary>
        /// One series per value column of the sensor table (only sensorField when given), with
        /// points [milliseconds since 1970, value]; the unit is filled for traffic sensors.
        /// </summary>
        public static string GetBaseChartData(SensorType sensorType, ChartControlType controlType, DataTable table, MergeType merge, Dictionary<string, int> ports, ref string unit, string sensorField)
        {
            List<ChartData> series = new List<ChartData>();
            if (table == null || !table.Columns.Contains("ExecTime"))
            {
                return CommonMethods.ListToJson(series);
            }
            DateTime epoch = new DateTime(1970, 1, 1);
            IEnumerable<DataColumn> columns = table.Columns.Cast<DataColumn>()
                .Where(c => !NonValueColumns.Contains(c.ColumnName) && IsNumeric(c.DataType)
                            && (string.IsNullOrEmpty(sensorField) || c.ColumnName == sensorField));
            foreach (DataColumn column in columns)
            {
                ChartData chart = new ChartData { label = column.ColumnName, data = new List<string[]>() };
                foreach (DataRow row in table.Rows)
                {
                    if (row[column] == DBNull.Value || row["ExecTime"] == DBNull.Value)
                    {
                        continue;
                    }
                    double time = ((DateTime)row["ExecTime"] - epoch).TotalMilliseconds;
                    chart.data.Add(new[] { time.ToString(CultureInfo.InvariantCulture), Convert.ToString(row[column], CultureInfo.InvariantCulture) });
                }
                series.Add(chart);
            }
            if (string.IsNullOrEmpty(unit) && sensorType == SensorType.Sensor_PortTraffic)
            {
                unit = "bps";
            }
            return CommonMethods.ListToJson(series);
        }

        /// <summary>
        /// A one-value pie: the part (value) in its colour on the rest in the background colour.
        /// </summary>
        public static string GetPieOneChartData(int rest, int value, string label, string restColor, string valueColor)
        {
            List<ChartData> series = new List<ChartData>
            {
                new ChartData { label = label, color = valueColor, data = new List<string[]> { new[] { "0", value.ToString(CultureInfo.InvariantCulture) } } },
                new ChartData { label = string.Empty, color = restColor, data = new List<string[]> { new[] { "0", rest.ToString(CultureInfo.InvariantCulture) } } },
            };
            return CommonMethods.ListToJson(series);
        }

        /// <summary>
        /// Drops the real-time chart points kept in the session for the device.
        /// </summary>
        public static void ClearRealTimeDataByDeiveID(string devId)
        {
            var session = HttpContext.Current == null ? null : HttpContext.Current.Session;
            if (session == null)
            {
                return;
            }
            string prefix = RealTimeSessionPrefix + devId;
            foreach (string key in session.Keys.Cast<string>().Where(k => k.StartsWith(prefix, StringComparison.Ordinal)).ToList())
            {
                session.Remove(key);
            }
        }

        private static bool IsNumeric(Type type)
        {
            return type == typeof(int) || type == typeof(long) || type == typeof(double) || type == typeof(float) || type == typeof(decimal) || type == typeof(uint) || type == typeof(ulong);
        }
    }
}
