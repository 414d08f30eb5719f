// Stand-in for the report document of the Crystal Reports runtime, which cannot be had here. This
// is not the vendor's code: it is written only from how the project calls it. A report here is one
// page that lists the data set it was given (see ReportContent).

using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>Printer settings of a report.</summary>
    public class PrintOptions
    {
        /// <summary>Kept for the caller; pages are printed to files (see PrintToPrinter).</summary>
        public string PrinterName { get; set; }
    }

    /// <summary>A report layout loaded from a file, filled from a data set.</summary>
    public class ReportDocument : Component
    {
        // The report has one page.
        private const int PageCount = 1;

        private readonly PrintOptions printOptions = new PrintOptions();
        private string layoutName;
        private DataSet dataSource;

        public PrintOptions PrintOptions
        {
            get { return printOptions; }
        }

        /// <summary>
        /// Loads a layout file; throws FileNotFoundException when it is not there. A path written
        /// with '\' is also tried with the platform's separator.
        /// </summary>
        public virtual void Load(string filename)
        {
            string path = filename.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(filename) && !File.Exists(path))
            {
                throw new FileNotFoundException("The report layout file was not found: " + filename, filename);
            }
            layoutName = Path.GetFileName(path);
            dataSource = null;
        }

        public virtual void Close()
        {
            layoutName = null;
            dataSource = null;
        }

        public virtual void SetDataSource(DataSet dataSet)
        {
            if (dataSet == null)
            {
                throw new ArgumentNullException("dataSet");
            }
            dataSource = dataSet;
        }

        public virtual void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            ReportContent content = BuildContent();
            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                PdfPageWriter.Write(content, file);
            }
        }

        /// <summary>Returns the exported report in a stream at position 0.</summary>
        public virtual Stream ExportToStream(ExportFormatType formatType)
        {
            MemoryStream stream = new MemoryStream();
            PdfPageWriter.Write(BuildContent(), stream);
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// No printer can be had: each page from startPageN to endPageN that the report has, once
        /// per copy, is written as a PDF file to the folder "printed" beside the program, named
        /// print_0001.pdf, print_0002.pdf and so on after the highest number already there.
        /// </summary>
        public virtual void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            ReportContent content = BuildContent();
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
            Directory.CreateDirectory(folder);
            int number = LastPrintNumber(folder);
            int firstPage = Math.Max(startPageN, 1);
            int lastPage = Math.Min(endPageN, PageCount);
            // With one page, collated and uncollated copies come out the same.
            for (int page = firstPage; page <= lastPage; page++)
            {
                for (int copy = 0; copy < nCopies; copy++)
                {
                    number++;
                    string name = "print_" + number.ToString("D4", CultureInfo.InvariantCulture) + ".pdf";
                    using (FileStream file = new FileStream(Path.Combine(folder, name), FileMode.CreateNew, FileAccess.Write))
                    {
                        PdfPageWriter.Write(content, file);
                    }
                }
            }
        }

        /// <summary>The name shown at the head of the page; throws when no layout is loaded.</summary>
        internal virtual string GetLayoutName()
        {
            if (layoutName == null)
            {
                throw new InvalidOperationException("No report layout is loaded.");
            }
            return layoutName;
        }

        internal ReportContent BuildContent()
        {
            return new ReportContent(GetLayoutName(), dataSource);
        }

        private static int LastPrintNumber(string folder)
        {
            int last = 0;
            foreach (string file in Directory.GetFiles(folder, "print_*.pdf"))
            {
                string digits = Path.GetFileNameWithoutExtension(file).Substring("print_".Length);
                int number;
                if (int.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out number) && number > last)
                {
                    last = number;
                }
            }
            return last;
        }
    }
}
