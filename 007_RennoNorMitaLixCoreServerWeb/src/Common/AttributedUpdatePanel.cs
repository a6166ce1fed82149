namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    using System.Web.UI;

    /// <summary>
    /// An UpdatePanel with the Attributes that .NET 4 gives it and Mono's does not (PanelView sets the rack list's
    /// width through them); they are rendered on the panel's element.
    /// </summary>
    public class AttributedUpdatePanel : UpdatePanel
    {
        private AttributeCollection attributes;

        public new AttributeCollection Attributes
        {
            get { return attributes ?? (attributes = new AttributeCollection(new StateBag(true))); }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (attributes != null)
            {
                attributes.AddAttributes(writer);
            }
            base.Render(writer);
        }
    }
}
