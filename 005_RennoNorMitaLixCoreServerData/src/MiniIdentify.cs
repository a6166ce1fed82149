namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// A small record that maps an OID to an extension name. DefaultExt marks the fallback
    /// extension used when no model-specific match is made.
    /// </summary>
    public class MiniIdentify
    {
        /// <summary>
        /// 设备对象Id
        /// </summary>
        public string OID { get; set; }

        /// <summary>
        /// extension名字
        /// </summary>
        public string ExtensionName { get; set; }

        /// <summary>
        /// 作为默认的时候使用,
        /// 匹配到不进一步匹配机型的时候使用
        /// </summary>
        public bool DefaultExt { get; set; }
    }
}
