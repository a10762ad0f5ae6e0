using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using ZXing;

namespace JalteRen.PrinterHelper.Tests
{
    /// <summary>
    /// Runs print documents the two ways a caller does, and reads what came out.
    /// </summary>
    static class Pages
    {
        /// <summary>
        /// Prints through a PreviewPrintController, as a PrintPreviewDialog does: one bitmap a page,
        /// one pixel to a hundredth of an inch.
        /// </summary>
        public static Bitmap[] Preview(PrintDocument doc)
        {
            PreviewPrintController controller = new PreviewPrintController();
            doc.PrintController = controller;
            doc.Print();
            return controller.GetPreviewPageInfo().Select(p => (Bitmap)p.Image).ToArray();
        }

        /// <summary>
        /// The page that a template of these objects prints on a document of its own
        /// </summary>
        public static Bitmap Template(params PrintObject[] objects)
        {
            PlainTextPrintDocument doc = new PlainTextPrintDocument() { Template = new DocumentTemplate() };
            foreach (PrintObject po in objects)
            {
                doc.Template.AddPrintObject(po);
            }
            return Preview(doc).Single();
        }

        /// <summary>
        /// Content margins that keep a document readable in the PDF: Mono's printing places text
        /// 100/72 times as far from the page's top-left corner as it should and clips what then falls
        /// off the page, so what is read back must lie in the page's top-left part.
        /// </summary>
        public static void KeepInReadablePart(PrintDocument doc)
        {
            doc.DefaultPageSettings.Margins = new Margins(20, 407, 20, 580);
        }

        /// <summary>
        /// Prints on the default printer, the cups-pdf printer that .ci/setup adds, and returns the
        /// text of each page of the PDF that it writes.
        /// </summary>
        public static string[] PrintToPdf(PrintDocument doc)
        {
            return PrintToPdf(() => { doc.PrintController = new StandardPrintController(); doc.Print(); });
        }

        /// <summary>
        /// Runs print, which prints on the default printer, and returns the text of each page of the
        /// PDF that the cups-pdf printer writes, less the diagonal watermark.
        /// </summary>
        public static string[] PrintToPdf(Action print)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            DateTime start = DateTime.Now.AddSeconds(-1);
            print();
            for (int i = 0; i < 300; i++)
            {
                Thread.Sleep(100);
                FileInfo pdf = Directory.Exists(dir) ? new DirectoryInfo(dir).GetFiles("*.pdf").Where(f => f.LastWriteTime >= start).OrderBy(f => f.LastWriteTime).LastOrDefault() : null;
                if (pdf != null && pdf.Length > 0 && DateTime.Now - pdf.LastWriteTime > TimeSpan.FromMilliseconds(500))
                {
                    string[] pages = Run("pdftotext", "-layout -nodiag \"" + pdf.FullName + "\" -").Split('\f');
                    return pages.Take(pages.Length - 1).ToArray();
                }
            }
            throw new TimeoutException("no PDF came out of the printer in " + dir);
        }

        /// <summary>
        /// The words of the text, in order
        /// </summary>
        public static string[] Words(string text)
        {
            return Regex.Split(text, @"\s+").Where(w => w.Length > 0).ToArray();
        }

        private static string Run(string file, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Number of pixels in the area that are close to the colour
        /// </summary>
        public static int Count(Bitmap page, Color color, Rectangle area)
        {
            int n = 0;
            area.Intersect(new Rectangle(Point.Empty, page.Size));
            for (int y = area.Top; y < area.Bottom; y++)
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    Color c = page.GetPixel(x, y);
                    if (Math.Abs(c.R - color.R) < 60 && Math.Abs(c.G - color.G) < 60 && Math.Abs(c.B - color.B) < 60)
                    {
                        n++;
                    }
                }
            }
            return n;
        }

        public static int Count(Bitmap page, Color color)
        {
            return Count(page, color, new Rectangle(Point.Empty, page.Size));
        }

        /// <summary>
        /// Reads the one barcode or QR code in the area and its quiet zone, or null
        /// </summary>
        public static string Decode(Bitmap page, Rectangle area)
        {
            area.Inflate(20, 20);
            area.Intersect(new Rectangle(Point.Empty, page.Size));
            using (Bitmap part = page.Clone(area, page.PixelFormat))
            {
                BarcodeReader reader = new BarcodeReader();
                reader.Options.TryHarder = true;
                Result result = reader.Decode(part);
                return result == null ? null : result.Text;
            }
        }
    }
}
