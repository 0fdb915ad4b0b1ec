// Stand-in for the designer host's library (namespace SITCAB), which is not to be had here: only what BpmTree uses.
using System;
using System.Web.UI.WebControls;

namespace SITCAB
{
    public abstract class CABControl : WebControl
    {
        public abstract String LMID { get; }
        public abstract String ClassInfo { get; }
        public abstract CABCtrlType ContentType { get; }
    }

    public enum CABCtrlType
    {
        Container,
        Static
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class XmlDescriptionResourceAttribute : Attribute
    {
        public XmlDescriptionResourceAttribute(String resource)
        {
            Resource = resource;
        }

        public String Resource { get; private set; }
    }
}
