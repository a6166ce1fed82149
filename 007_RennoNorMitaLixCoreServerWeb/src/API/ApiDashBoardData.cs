/*
 * Turns lists of DashBoardTraffic rows into response objects for top-N dashboard endpoints, each
 * holding a status code, a message and a list of per-port entries. The constructor stores the code
 * and message, then calls ToJsonData, which splits each row's Caption into device name, IP and
 * port. toJSON then hands the whole object to CommonMethods.ObjectToJSON. The traffic variant
 * keeps one direction's figure, while the packet variant keeps RX, TX and Total together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.Common;

using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    public class ApiTopnTrafficData
    {
        public int status_code { get; set; }
        public string message { get; set; }
        public List<ApiDashBoardTraffic> data { get; set; }

        public ApiTopnTrafficData()
        {
        }

        public ApiTopnTrafficData(List<DashBoardTraffic> data, string direction, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            this.status_code = code;
            this.message = msg;

            ToJsonData(data, direction);
        }

        public string toJSON()
        {
            return CommonMethods.ObjectToJSON<ApiTopnTrafficData>(this);
        }

        /// <summary>
        /// A null or empty list leaves data untouched. A new object then serializes data as null
        /// rather than as an empty list, and a repeat call keeps the earlier entries.
        /// </summary>
        public void ToJsonData(List<DashBoardTraffic> list, string direction)
        {
            if (list != null && list.Any())
            {
                this.data = new List<ApiDashBoardTraffic>();

                ApiDashBoardTraffic api_data;
                List<string> caption;

                foreach (var item in list)
                {
                    api_data = new ApiDashBoardTraffic();

                    // Empty segments are dropped, so an empty name moves the IP into devName. A
                    // caption with fewer than three non-empty segments makes the indexing below
                    // throw ArgumentOutOfRangeException.
                    caption = item.Caption.Split(new string[] { Constant.SplitMark }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    api_data.devName = caption[0];
                    api_data.devIP = caption[1];
                    api_data.devPort = caption[2];
                    api_data.devId = item.DevId;
                    // Only the exact string "RX" selects RX; any other direction, including "rx"
                    // or null, selects TX. The chosen figure is multiplied by 8, so an RX of 125.5
                    // gives 1004.
                    api_data.value = (direction == "RX" ? item.RX : item.TX) * 8d;

                    this.data.Add(api_data);
                }
            }
        }
    }

    public class ApiTopnPacketData
    {
        public int status_code { get; set; }
        public string message { get; set; }
        public List<ApiDashBoardPacket> data { get; set; }

        public ApiTopnPacketData()
        {
        }

        public ApiTopnPacketData(List<DashBoardTraffic> data, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            this.status_code = code;
            this.message = msg;

            ToJsonData(data);
        }

        public string toJSON()
        {
            return CommonMethods.ObjectToJSON<ApiTopnPacketData>(this);
        }

        public void ToJsonData(List<DashBoardTraffic> list)
        {
            if (list != null && list.Any())
            {
                this.data = new List<ApiDashBoardPacket>();

                ApiDashBoardPacket api_data;
                List<string> caption;

                foreach (var item in list)
                {
                    api_data = new ApiDashBoardPacket();

                    caption = item.Caption.Split(new string[] { Constant.SplitMark }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    api_data.devName = caption[0];
                    api_data.devIP = caption[1];
                    api_data.devPort = caption[2];
                    api_data.devId = item.DevId;
                    api_data.rx = item.RX;
                    api_data.tx = item.TX;
                    api_data.total = item.Total;

                    this.data.Add(api_data);
                }
            }
        }
    }
}
