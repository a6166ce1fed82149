/*
 * Exposes a schedule chooser's parts to its host page. IsOnce reports whether the once option is
 * checked, and the two properties return the single and repeating time-setting controls so the
 * caller can read whichever applies.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TimeSchedule : System.Web.UI.UserControl
    {
        #region 属性

        /// <summary>
        /// 返回任务是否为单次任务
        /// </summary>
        public bool IsOnce
        {
            get
            {
                return RbtnOnce.Checked;
            }
        }

        /// <summary>
        /// 返回单次任务控件
        /// </summary>
        public SingleTimeSetting SingleTimeSetting
        {
            get
            {
                return SingleTimeSetting1;
            }
        }

        /// <summary>
        /// 返回重复任务控件
        /// </summary>
        public MultiTimeSetting MultiTimeSetting
        {
            get
            {
                return MultiTimeSetting1;
            }
        }

        #endregion
    }
}
