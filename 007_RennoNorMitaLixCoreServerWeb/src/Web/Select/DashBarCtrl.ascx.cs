/*
 * Wraps the chart control BarChart so that a page can pass chart data and axis settings in one
 * call and have the chart rendered. The overload with y bounds sets YaxisMin and YaxisMax and then
 * passes the rest to the main SubmitData. The main overload serialises the list to JSON, sets the
 * x range and any optional labels, and calls InitView last so the chart is built from the finished
 * options.
 */
using System;
using System.Collections.Generic;

using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DashBarCtrl : System.Web.UI.UserControl
    {


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
     
        

        }

        public void SubmitData(List<ChartData> list,string[,] xaxisTicks,  string unit = "",string clickPara="",string customTooltip="",  double? xaxisMax = 10.16 ,ChartType chartType =  ChartType.Bar)
        {
            
            BarChart.ChartType = chartType;
            BarChart.DataSource = CommonMethods.ListToJson(list);

            BarChart.ChartOptions.XaxisTicks = xaxisTicks;


            BarChart.ChartOptions.XaxisMin = 0;
            BarChart.ChartOptions.XaxisMax = xaxisMax;

            // An empty unit, click parameter or tooltip leaves the chart's existing option
            // unchanged instead of clearing it.
            if (!string.IsNullOrEmpty(unit))
                BarChart.ChartOptions.Unit = unit;
            if (!string.IsNullOrEmpty(customTooltip))
                BarChart.ChartOptions.CustomTooltip = customTooltip;
            if (!string.IsNullOrEmpty(clickPara))
                BarChart.ChartOptions.ClickParameter = clickPara;

            BarChart.InitView();
            
        }
        public void SubmitData(List<ChartData> list, string[,] xaxisTicks, int? yMin,int? yMax, string unit = "", string clickPara = "")
        {
            BarChart.ChartOptions.YaxisMin = yMin;
            BarChart.ChartOptions.YaxisMax = yMax;

            // Only unit and clickPara are forwarded, so customTooltip, xaxisMax and chartType take
            // their defaults of "", 10.16 and Bar.
            SubmitData(list,xaxisTicks,unit,clickPara);

        }

   
 
     

    }
}
