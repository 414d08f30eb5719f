// Stand-in for the EaseSoft barcode control (EaseSoftBarcode.EaseWinControl), which cannot be had
// here. This is not the vendor's code: it is written only from how the project calls the control,
// and draws a real Code 39 full ASCII barcode from the bar patterns of ZXing.Net.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZXing.OneD;

namespace EaseSoftBarcode
{
    /// <summary>Barcode symbologies this stand-in can draw.</summary>
    public enum Symbology
    {
        /// <summary>Code 39 full ASCII (extended): every character from 0 to 127.</summary>
        Code3of9Ext
    }

    /// <summary>How text is packed into the symbol. Only automatic packing is offered.</summary>
    public enum EncodationMode
    {
        Auto
    }

    /// <summary>
    /// A control that draws <see cref="TextToEncode"/> as a barcode. <see cref="Picture"/> gives
    /// the drawing as a new bitmap: white margins of <see cref="LeftMargin"/> pixels on the left
    /// and right and <see cref="TopMargin"/> pixels above and below, the comment (if any) on top,
    /// then the bars.
    /// </summary>
    public class EaseWinControl : Control
    {
        // Width of one module (the narrowest bar) and height of the bars, in pixels.
        private const int ModuleWidth = 2;
        private const int BarHeight = 80;

        public EaseWinControl()
        {
            TopComment = "";
            TextToEncode = "";
            SymbologyID = Symbology.Code3of9Ext;
            EncodationMode = EncodationMode.Auto;
        }

        /// <summary>Text drawn above the bars, in the control's Font; empty for none.</summary>
        public string TopComment { get; set; }

        public Symbology SymbologyID { get; set; }

        public string TextToEncode { get; set; }

        /// <summary>Blank space above and below the barcode, in pixels.</summary>
        public int TopMargin { get; set; }

        /// <summary>Blank space left and right of the barcode, in pixels.</summary>
        public int LeftMargin { get; set; }

        /// <summary>Module height for PDF417; kept but not used by Code 39.</summary>
        public int PDFModuleHeight { get; set; }

        /// <summary>Module width for PDF417; kept but not used by Code 39.</summary>
        public int PDFModuleWidth { get; set; }

        public EncodationMode EncodationMode { get; set; }

        /// <summary>A new bitmap of the barcode for the current text and margins.</summary>
        public Image Picture
        {
            get { return DrawPicture(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(TextToEncode))
            {
                return;
            }
            using (Image picture = DrawPicture())
            {
                e.Graphics.DrawImage(picture, 0, 0, picture.Width, picture.Height);
            }
        }

        private Bitmap DrawPicture()
        {
            if (string.IsNullOrEmpty(TextToEncode))
            {
                throw new InvalidOperationException("TextToEncode is empty.");
            }
            bool[] modules = EncodeCode39(ToFullAscii(TextToEncode));
            int commentHeight = 0;
            if (TopComment.Length > 0)
            {
                commentHeight = (int)Math.Ceiling(Font.GetHeight());
            }
            Bitmap picture = new Bitmap(modules.Length * ModuleWidth + 2 * LeftMargin, BarHeight + 2 * TopMargin + commentHeight);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.White);
                if (commentHeight > 0)
                {
                    g.DrawString(TopComment, Font, Brushes.Black, LeftMargin, TopMargin);
                }
                for (int i = 0; i < modules.Length; i++)
                {
                    if (modules[i])
                    {
                        g.FillRectangle(Brushes.Black, LeftMargin + i * ModuleWidth, TopMargin + commentHeight, ModuleWidth, BarHeight);
                    }
                }
            }
            return picture;
        }

        /// <summary>
        /// The bars and spaces (true for a bar, one per module) of a Code 39 symbol for text made
        /// of Code 39 characters only. ZXing's Code39Writer refuses more than 80 characters, so it
        /// is asked for each character on its own, which it gives as start, gap, character, gap,
        /// stop; the symbol is the first start and gap, each character with its gap, and a stop.
        /// </summary>
        private static bool[] EncodeCode39(string code)
        {
            Code39Writer writer = new Code39Writer();
            List<bool> modules = new List<bool>();
            for (int i = 0; i < code.Length; i++)
            {
                bool[] single = writer.encode(code[i].ToString());
                // The modules of one character with the gap after it.
                int width = (single.Length - 2) / 3 + 1;
                if (i == 0)
                {
                    modules.AddRange(single.Take(width));
                }
                modules.AddRange(single.Skip(width).Take(width));
                if (i == code.Length - 1)
                {
                    modules.AddRange(single.Skip(2 * width));
                }
            }
            return modules.ToArray();
        }

        /// <summary>
        /// Rewrites text in the Code 39 full ASCII table, so that every character, '$', '%', '+'
        /// and '/' included, is always sent in extended form and reads back the same.
        /// </summary>
        private static string ToFullAscii(string text)
        {
            StringBuilder code = new StringBuilder();
            foreach (char c in text)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || c == ' ' || c == '-' || c == '.')
                {
                    code.Append(c);
                }
                else if (c == 0)
                {
                    code.Append("%U");
                }
                else if (c <= 26)
                {
                    code.Append('$').Append((char)('A' + c - 1));
                }
                else if (c <= 31)
                {
                    code.Append('%').Append((char)('A' + c - 27));
                }
                else if (c <= ',')
                {
                    code.Append('/').Append((char)('A' + c - '!'));
                }
                else if (c == '/')
                {
                    code.Append("/O");
                }
                else if (c == ':')
                {
                    code.Append("/Z");
                }
                else if (c <= '?')
                {
                    code.Append('%').Append((char)('F' + c - ';'));
                }
                else if (c == '@')
                {
                    code.Append("%V");
                }
                else if (c <= '_')
                {
                    code.Append('%').Append((char)('K' + c - '['));
                }
                else if (c == '`')
                {
                    code.Append("%W");
                }
                else if (c <= 'z')
                {
                    code.Append('+').Append((char)('A' + c - 'a'));
                }
                else if (c <= 127)
                {
                    code.Append('%').Append((char)('P' + c - '{'));
                }
                else
                {
                    throw new ArgumentException("Code 39 cannot encode the character '" + c + "'.");
                }
            }
            return code.ToString();
        }
    }
}
