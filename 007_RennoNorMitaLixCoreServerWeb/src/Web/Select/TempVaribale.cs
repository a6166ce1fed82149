/*
 * Serializable class holding a binding variable value and its description, with _id marked by
 * BsonId as the MongoDB document key.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    [Serializable]
    public class TempVaribale
    {
        [BsonId]
        public string _id { get; set; }
        public string BindingVariableValue { get; set; }
        public string BindingVariableValueDesc { get; set; }

        public TempVaribale()
        { }
    }
}
