/*
 * Draws a control's design-time preview as an img tag pointing at a bitmap taken from the
 * control's assembly resources. The bitmap is written to the system temp folder and reused on
 * later calls.
 */
using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing;
namespace Bpm
{
    public class Renderer
    {
        private Renderer()
        {
        }

        public static void Render(WebControl control,string image, HtmlTextWriter writer)
        {
            string tempPath = System.IO.Path.GetTempPath();

            Type type = control.GetType();
            String assemblyName = type.Assembly.GetName().Name;
            // The assembly-name prefix keeps same-named images from different assemblies apart;
            // for example, an assembly named Bpm gives Bpm.BpmTreeRender.bmp.
            string fileName = assemblyName + "."+image;

            string imagepath = Path.Combine(tempPath,fileName);

            // Once the file exists, extraction is skipped, so a changed resource is not picked up
            // while the old file remains.
            if (!File.Exists(imagepath))
            {
                using (Stream stream = type.Assembly.GetManifestResourceStream(type, image))
                using (System.Drawing.Image bitmap = new Bitmap(stream))
                {
                    bitmap.Save(imagepath);
                }
            }
            Uri uri = new Uri(imagepath);

            writer.AddAttribute(HtmlTextWriterAttribute.Src, uri.ToString());

            // An unset Width prints as an empty string and falls back to 600 by 300 pixels.
            if (control.Width.ToString()!="")
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Width, control.Width.ToString());
                writer.AddAttribute(HtmlTextWriterAttribute.Height, control.Height.ToString());
            }
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Width, "600px");
                writer.AddAttribute(HtmlTextWriterAttribute.Height, "300px");
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();

        }     
    }
}
