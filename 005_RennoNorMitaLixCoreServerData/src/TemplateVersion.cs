namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Pairs a template id with one version code, kept as a string.
    /// </summary>
    public class TemplateVersion
    {
        /// <summary>
        /// 模版ID
        /// </summary>
        public string ConfigID { get; set; }

        /// <summary>
        /// 模版版本号
        /// </summary>
        public string VersionCode { get; set; }
    }
}
