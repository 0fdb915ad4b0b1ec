/*
 * Checks that BpmTree renders as an empty span carrying its ID at run time. Once it is given a
 * site in design mode, it should write a bitmap preview to a temp file and render an img pointing
 * at it, sized 600×300 unless Width and Height are set. It also checks the identifiers the control
 * reports to the designer host, that its embedded XML description loads with the name BpmTree, and
 * that its toolbox bitmap is 16×16.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using Bpm;
using SITCAB;
using Xunit;

namespace Bpm.Tests
{
    public class BpmTreeTests
    {
        // What the designer host hands the control.
        class DesignSite : ISite
        {
            public IComponent Component { get; set; }
            public IContainer Container { get { return null; } }
            /// <summary>
            /// A true DesignMode is what makes the tree render its image preview rather than the
            /// run-time span.
            /// </summary>
            public bool DesignMode { get { return true; } }
            public string Name { get; set; }
            public object GetService(Type serviceType) { return null; }
        }

        /// <summary>
        /// Captures the exact markup so the tests can compare it as a whole string.
        /// </summary>
        static string Render(Control control)
        {
            StringWriter text = new StringWriter();
            control.RenderControl(new HtmlTextWriter(text));
            return text.ToString();
        }

        [Fact]
        public void RendersContainerAtRunTimeAndPreviewInDesigner()
        {
            BpmTree tree = new BpmTree();
            tree.ID = "tree";
            Assert.Equal("<span id=\"tree\"></span>", Render(tree));

            string file = Path.Combine(Path.GetTempPath(), "Bpm.BpmTreeRender.bmp");
            // Deleting first means the later File.Exists check proves that this render wrote the
            // file; File.Delete does not throw when the file is absent.
            File.Delete(file);
            tree.Site = new DesignSite { Component = tree };
            // The expected src is the file URI form of the temp path, not the raw path.
            string src = "src=\"" + new Uri(file) + "\"";
            Assert.Equal("<img " + src + " width=\"600px\" height=\"300px\" />", Render(tree));
            Assert.True(File.Exists(file));

            // Explicit sizes replace the 600×300 default while the same preview file is reused.
            tree.Width = Unit.Pixel(200);
            tree.Height = Unit.Pixel(100);
            Assert.Equal("<img " + src + " width=\"200px\" height=\"100px\" />", Render(tree));
        }

        [Fact]
        public void DescribesItselfToTheDesignerHost()
        {
            BpmTree tree = new BpmTree();
            Assert.Equal("BPMTREE", tree.LMID);
            Assert.Equal("4EE4992D-528B-4DDF-B842-7A2AC2EA9E98", tree.ClassInfo);
            Assert.Equal(CABCtrlType.Container, tree.ContentType);

            XmlDescriptionResourceAttribute description = typeof(BpmTree).GetCustomAttribute<XmlDescriptionResourceAttribute>();
            XmlDocument xml = new XmlDocument();
            // The type overload prefixes the resource name with BpmTree's namespace.
            xml.Load(typeof(BpmTree).Assembly.GetManifestResourceStream(typeof(BpmTree), description.Resource));
            Assert.Equal("BpmTree", xml.DocumentElement.GetAttribute("name"));

            System.Drawing.Image toolbox = typeof(BpmTree).GetCustomAttribute<ToolboxBitmapAttribute>().GetImage(typeof(BpmTree));
            Assert.Equal(new Size(16, 16), toolbox.Size);
        }
    }
}
