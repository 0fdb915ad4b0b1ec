/*
 * Defines a web control that reports fixed identifying values to its SITCAB.CABControl base and
 * shows a bitmap preview when placed in a designer. Render checks the hosting site's design mode
 * and passes its embedded image name to Renderer.Render; outside the designer, the base class
 * renders as usual.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SITCAB;

namespace Bpm
{
    [XmlDescriptionResource("BpmTreeDescription.xml")]
    [ToolboxBitmap(typeof(BpmTree), "BpmTreeBmp.bmp")]
    public class BpmTree : SITCAB.CABControl
    {
        public BpmTree()
        {
        }

        /// <summary>
        /// Retrieve internal Logical Msg Id.
        /// </summary>
        public override String LMID
        {
            get
            {
                return "BPMTREE";
            }
        }
        /// <summary>
        /// Gets the Class Information.
        /// </summary>
        /// <value>The Class Information.</value>
        public override String ClassInfo
        {
            get
            {
                return "4EE4992D-528B-4DDF-B842-7A2AC2EA9E98";
            }
        }

        /// <summary>
        /// Retrieve the kind of the control: Container or Static
        /// </summary>
        public override CABCtrlType ContentType
        {
            get
            {
                // Always reports Container, never Static.
                return CABCtrlType.Container;
            }
        }


        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            // Site can be null outside a designer, so it is checked before DesignMode is read.
            if (this.Site != null && this.Site.DesignMode)
            {
                
                Renderer.Render(this, "BpmTreeRender.bmp", writer);
            }
            else base.Render(writer);
        }
        
    }
}
