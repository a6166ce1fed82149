/*
 * Fetches merged wireless and WLAN samples for one device and time range. Each static
 * SearchMergeByDate passes its four arguments unchanged to the shared
 * SensorMergeAccess<T>.Singleton for its own sample type and returns that call's list as it is.
 * Nothing here checks the range, the device id or the merge mode. Merging by mergeMode happens in
 * SensorMergeAccess, not in these wrappers.
 */
using System;
using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Merged wireless access point samples; the collections are those of SensorMergeAccess.
    /// </summary>
    public class WirelessAccessPointsInfoSensorMergeAccess
    {
        public static List<WirelessAccessPointsInfoSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            // Singleton is static on each closed generic type, so every caller asking for this
            // sample type reaches the same instance. The other four wrappers each reach a separate
            // instance of their own.
            return SensorMergeAccess<WirelessAccessPointsInfoSensorMerge>.Singleton.SearchMergeByDate(fromTime, toTime, devId, mergeMode);
        }
    }

    /// <summary>
    /// Merged wireless client samples.
    /// </summary>
    public class WirelessClientsInfoSensorMergeAccess
    {
        public static List<WirelessClientsInfoSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            return SensorMergeAccess<WirelessClientsInfoSensorMerge>.Singleton.SearchMergeByDate(fromTime, toTime, devId, mergeMode);
        }
    }

    /// <summary>
    /// Merged WLAN byte samples.
    /// </summary>
    public class WLANUtilizationBytesSensorMergeAccess
    {
        public static List<WLANUtilizationBytesSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            return SensorMergeAccess<WLANUtilizationBytesSensorMerge>.Singleton.SearchMergeByDate(fromTime, toTime, devId, mergeMode);
        }
    }

    /// <summary>
    /// Merged WLAN packet samples.
    /// </summary>
    public class WLANUtilizationPacketsSensorMergeAccess
    {
        public static List<WLANUtilizationPacketsSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            return SensorMergeAccess<WLANUtilizationPacketsSensorMerge>.Singleton.SearchMergeByDate(fromTime, toTime, devId, mergeMode);
        }
    }

    /// <summary>
    /// Merged wireless error packet samples.
    /// </summary>
    public class WirelessErrorPacketSensorMergeAccess
    {
        public static List<WirelessErrorPacketSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            return SensorMergeAccess<WirelessErrorPacketSensorMerge>.Singleton.SearchMergeByDate(fromTime, toTime, devId, mergeMode);
        }
    }
}
