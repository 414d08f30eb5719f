// Part of a stand-in for the Crystal Reports runtime, which cannot be had here. This is not the
// vendor's code: it writes the report page as a PDF with PDFsharp.

using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>Writes a <see cref="ReportContent"/> as a one-page PDF.</summary>
    internal static class PdfPageWriter
    {
        private static readonly object fontLock = new object();

        public static void Write(ReportContent content, Stream output)
        {
            UseDejaVuFont();
            using (PdfDocument document = new PdfDocument())
            using (MemoryStream png = new MemoryStream())
            {
                PdfPage page = document.AddPage();
                page.Width = XUnit.FromPoint(ReportContent.PageWidth);
                page.Height = XUnit.FromPoint(ReportContent.PageHeight);
                XImage image = null;
                using (XGraphics gfx = XGraphics.FromPdfPage(page))
                {
                    if (content.Picture != null)
                    {
                        content.Picture.Save(png, ImageFormat.Png);
                        png.Position = 0;
                        image = XImage.FromStream(png);
                        image.Interpolate = false;
                        gfx.DrawImage(image, ReportContent.Margin, ReportContent.Margin, content.PictureWidth, content.PictureHeight);
                    }
                    // The whole font file is embedded: in a subset PDFsharp leaves out the accents
                    // of letters with two of them, such as 'ễ' and 'ầ'.
                    XFont font = new XFont(ReportContent.FontFamily, ReportContent.FontSize, XFontStyleEx.Regular,
                        new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.EmbedCompleteFontFile));
                    for (int i = 0; i < content.VisibleLineCount; i++)
                    {
                        gfx.DrawString(content.Lines[i], font, XBrushes.Black, ReportContent.Margin, content.LineTop(i), XStringFormats.TopLeft);
                    }
                }
                document.Save(output, false);
                if (image != null)
                {
                    image.Dispose();
                }
            }
        }

        /// <summary>PDFsharp finds no fonts by itself on Linux; this gives it DejaVu Sans.</summary>
        private static void UseDejaVuFont()
        {
            lock (fontLock)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new DejaVuFontResolver();
                }
            }
        }

        /// <summary>Resolves every font to DejaVu Sans, which has the Vietnamese letters.</summary>
        private sealed class DejaVuFontResolver : IFontResolver
        {
            private const string FaceName = "DejaVuSans";
            private const string FontPath = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(FaceName);
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(FontPath);
            }
        }
    }
}
