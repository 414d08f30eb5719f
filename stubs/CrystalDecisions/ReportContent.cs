// Part of a stand-in for the Crystal Reports runtime, which cannot be had here. This is not the
// vendor's code: it lays out the one page this stand-in shows for a report.

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// What one report page shows, written once for the PDF export and the viewer: the barcode
    /// image from the table tblInfoPrint (if there is one) at the top, then a text line with the
    /// layout name, and for each table of the data set its name and one line per row. Sizes and
    /// positions are in points on an A4 page.
    /// </summary>
    internal sealed class ReportContent
    {
        public const double PageWidth = 595;
        public const double PageHeight = 842;
        public const double Margin = 36;
        public const double FontSize = 9;
        public const double LineHeight = 13;
        public const string FontFamily = "DejaVu Sans";

        private readonly List<string> lines = new List<string>();

        public ReportContent(string layoutName, DataSet data)
        {
            lines.Add(layoutName);
            if (data == null)
            {
                return;
            }
            foreach (DataTable table in data.Tables)
            {
                lines.Add(table.TableName);
                foreach (DataRow row in table.Rows)
                {
                    lines.Add(JoinRow(row));
                }
            }
            Picture = ReadPicture(data);
            if (Picture != null)
            {
                // Drawn at 96 pixels to the inch, shrunk to the page width when wider.
                double scale = Math.Min(0.75, (PageWidth - 2 * Margin) / Picture.Width);
                PictureWidth = Picture.Width * scale;
                PictureHeight = Picture.Height * scale;
            }
        }

        public IList<string> Lines
        {
            get { return lines; }
        }

        /// <summary>The barcode image, or null.</summary>
        public Image Picture { get; private set; }

        public double PictureWidth { get; private set; }

        public double PictureHeight { get; private set; }

        /// <summary>How many lines fit on the page; the rest are not shown.</summary>
        public int VisibleLineCount
        {
            get { return Math.Min(lines.Count, (int)((PageHeight - Margin - LineTop(0)) / LineHeight)); }
        }

        /// <summary>The top of line <paramref name="index"/>, below the picture.</summary>
        public double LineTop(int index)
        {
            double top = Margin;
            if (Picture != null)
            {
                top += PictureHeight + LineHeight;
            }
            return top + index * LineHeight;
        }

        private static string JoinRow(DataRow row)
        {
            List<string> values = new List<string>();
            foreach (object value in row.ItemArray)
            {
                // Images are not text; they are drawn as the picture.
                if (!(value is byte[]))
                {
                    values.Add(Convert.ToString(value));
                }
            }
            return string.Join(" | ", values);
        }

        private static Image ReadPicture(DataSet data)
        {
            DataTable table = data.Tables["tblInfoPrint"];
            if (table == null || !table.Columns.Contains("image") || table.Rows.Count == 0)
            {
                return null;
            }
            byte[] bytes = table.Rows[0]["image"] as byte[];
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }
            // The column may hold two BMP files one after the other; the header of the first
            // gives its length.
            int length = bytes.Length;
            if (length > 6 && bytes[0] == 'B' && bytes[1] == 'M')
            {
                int fileSize = BitConverter.ToInt32(bytes, 2);
                if (fileSize > 0 && fileSize < length)
                {
                    length = fileSize;
                }
            }
            using (MemoryStream stream = new MemoryStream(bytes, 0, length))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}
