/*
 * Draws one label onto a fixed 360 by 240 reference grid that is scaled to the requested size in
 * millimetres: a logo, a short and a full contractor name, an address and a route. Print and the
 * public PrintPage overload both store width, height and data in fields first. They then draw from
 * those fields, either through a PrintDocument sent to the named printer or directly onto a
 * Graphics the caller passes in. Each block is drawn only when its data is present.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Dokumenty;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using SelroTro.Ogolne.Dto.Dokument;

namespace SelroTro.Dokumenty.Wz
{
    public class DokumentWzLabelPrinter
    {
        private readonly string _printer;
        /// <summary>
        /// Set by SetPrintPageContext and read by the internal PrintPage without checks, so they
        /// must be assigned before any drawing.
        /// </summary>
        private WydrukDataDto _currentPageData;
        private float _width;
        private float _height;

        public DokumentWzLabelPrinter(string printer)
        {
            _printer = printer;
        }

        public void Print(float width, float height, WydrukDataDto documentData)
        {
            // Must come before doc.Print, because the PrintPage handler reads the fields this
            // sets.
            SetPrintPageContext(width, height, documentData);
            using (var doc = new PrintDocument())
            {
                doc.PrinterSettings.Collate = true;
                doc.PrintPage += new PrintPageEventHandler(PrintPage);
                doc.PrinterSettings.PrinterName = this._printer;
                // The handler never sets HasMorePages, so one page is printed per call.
                doc.Print();
            }
        }

        /// <summary>
        /// Adapts the PrintDocument event to the Graphics-based overload.
        /// </summary>
        internal void PrintPage(Object sender, PrintPageEventArgs e)
        {
            PrintPage(e.Graphics);
        }

        internal void PrintPage(Graphics graphics)
        {
            // All layout below is in these reference units; after the scale, one unit equals
            // _width/360 mm, for example 0.25 mm for a 90 mm wide label.
            const float refWidth = 360;
            const float refHeight = 240;

            graphics.PageUnit = GraphicsUnit.Millimeter;
            graphics.ScaleTransform(_width / refWidth, _height / refHeight);
            graphics.FillRectangle(Brushes.White, 0, 0, refWidth, refHeight);

            // The comma goes in only when both postal code and town are non-empty, giving "code,
            // town"; otherwise the parts are joined directly.
            string miejscowoscSeparator = string.IsNullOrEmpty(_currentPageData.Kod) || string.IsNullOrEmpty(_currentPageData.Miejscowosc) ? "" : ", ";
            string calyAdres = _currentPageData.Ulica_nr + Environment.NewLine + _currentPageData.Kod + miejscowoscSeparator + _currentPageData.Miejscowosc;

            // Left column bands stack with no gaps: logo 0–72, short name 72–108, full name
            // 108–180, address 180–240, filling all 240 units. The logo takes the left 180 units.
            Rectangle recLogo = new Rectangle(0, 0, ((refWidth * 0.5f).ToInt()), (refHeight * 0.3f).ToInt());
            Rectangle recKontrSkrot = new Rectangle(0, recLogo.Bottom, (refWidth).ToInt(), (refHeight * 0.15f).ToInt());
            Rectangle recKontr = new Rectangle(0, recKontrSkrot.Bottom, refWidth.ToInt(), (refHeight * 0.3f).ToInt());
            Rectangle recAdres = new Rectangle(0, recKontr.Bottom, refWidth.ToInt(), (refHeight * 0.25f).ToInt());
            // The route sits right of the logo with a 10-unit margin: x 190, y 10, width 170,
            // height 62.
            Rectangle recTrasa = new Rectangle(recLogo.Right + 10, 10, (refWidth - (recLogo.Right + 10)).ToInt(), (refHeight * 0.3f).ToInt() - 10);

            using Font fontKontr = new Font("Arial", 46, FontStyle.Regular);
            using Font fontAdres = new Font("Arial", 44, FontStyle.Regular);

            if (_currentPageData.Logo != null)
            {
                DrawLogo(graphics, recLogo);
            }

            if (!string.IsNullOrEmpty(_currentPageData.SkrotKontrahenta))
            {
                DrawContractorShortName(graphics, recKontrSkrot, fontKontr);
            }

            if (!string.IsNullOrEmpty(_currentPageData.NazwaKontrahenta))
            {
                DrawContractorFullName(graphics, recKontr, fontKontr);
            }

            if (!string.IsNullOrEmpty(calyAdres))
            {
                DrawAddress(graphics, calyAdres, recAdres, fontAdres);
            }

            if (!string.IsNullOrEmpty(_currentPageData.Trasa))
            {
                DrawRoute(graphics, recTrasa, fontAdres);
            }
        }

        /// <summary>
        /// Draws the same label onto a caller-supplied surface without printing; the caller owns
        /// the Graphics.
        /// </summary>
        public void PrintPage(float width, float height, WydrukDataDto documentData, Graphics graphics)
        {
            SetPrintPageContext(width, height, documentData);
            PrintPage(graphics);
        }

        private void SetPrintPageContext(float width, float height, WydrukDataDto documentData)
        {
            _width = width;
            _height = height;
            _currentPageData = documentData;
        }

        private void DrawLogo(Graphics graphics, Rectangle recLogo)
        {
            using Image logo = FitSize(_currentPageData.Logo, recLogo.Width, recLogo.Height);
            graphics.DrawImage(logo, recLogo);
        }

        /// <summary>
        /// Scales the logo uniformly to fit width by height and centres it along the axis with
        /// spare room. For a 400x100 logo in 180x72: ratioX 0.45, ratioY 0.72, so ratio 0.45, size
        /// 180x45 and posY (72-45)/2 = 13.5, which Convert.ToInt16 rounds to 14.
        /// </summary>
        private Image FitSize(Image logo, int width, int height)
        {
            int imageWidth = logo.Width;
            int imageHeight = logo.Height;

            int x = 0;
            int y = 0;
            int posX = 0;
            int posY = 0;

            float ratioX = 0;
            float ratioY = 0;

            float ratio = 0;

            ratioX = (float)width / (float)imageWidth;
            ratioY = (float)height / (float)imageHeight;

            if (ratioY < ratioX)
            {
                ratio = ratioY;
                posX = Convert.ToInt16((width - (imageWidth * ratio)) / 2);
            }
            else
            {
                ratio = ratioX;
                posY = Convert.ToInt16((height - (imageHeight * ratio)) / 2);
            }

            int newWidth = (int)(imageWidth * ratio);
            int newHeight = (int)(imageHeight * ratio);

            // A 24-bit format has no alpha, so the Clear below makes the letterbox margins white.
            Bitmap bm = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            bm.SetResolution(logo.HorizontalResolution, logo.VerticalResolution);

            using (var bmGraphics = Graphics.FromImage(bm))
            {
                bmGraphics.Clear(Color.White);
                bmGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The source rectangle is the whole image in pixels, so the entire logo is scaled
                // into the centred target.
                bmGraphics.DrawImage(logo, new Rectangle(posX, posY, newWidth, newHeight), new Rectangle(x, y, imageWidth, imageHeight), GraphicsUnit.Pixel);
            }

            return bm;
        }

        private void DrawContractorShortName(Graphics graphics, Rectangle recKontrSkrot, Font fontKontr)
        {
            using StringFormat format = new StringFormat { Trimming = StringTrimming.None };
            // The text is upper-cased and wrapped inside the band rectangle; Trimming.None adds no
            // ellipsis.
            graphics.DrawString(_currentPageData.SkrotKontrahenta.ToUpper(), fontKontr, Brushes.Black, recKontrSkrot, format);
        }

        private void DrawContractorFullName(Graphics graphics, Rectangle recKontr, Font fontKontr)
        {
            using StringFormat format = new StringFormat { Trimming = StringTrimming.None };
            graphics.DrawString(_currentPageData.NazwaKontrahenta.ToUpper(), fontKontr, Brushes.Black, recKontr, format);
        }

        private void DrawAddress(Graphics graphics, string calyAdres, Rectangle recAdres, Font fontAdres)
        {
            using StringFormat format = new StringFormat { Trimming = StringTrimming.None };
            graphics.DrawString(calyAdres.ToUpper(), fontAdres, Brushes.Black, recAdres, format);
        }

        private void DrawRoute(Graphics graphics, Rectangle recTrasa, Font fontAdres)
        {
            using StringFormat format = new StringFormat { Trimming = StringTrimming.None };
            graphics.DrawString(_currentPageData.Trasa.ToUpper(), fontAdres, Brushes.Black, recTrasa, format);
        }
    }
}
