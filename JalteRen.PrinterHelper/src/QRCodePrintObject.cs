/*
 * Draws a QR code for a text value as a square of filled modules, centered in the object's display
 * rectangle after padding. The text is the object's own Text unless, in print mode, the page's
 * document properties hold a value under PropertyName. Encoding mode and error correction level
 * are stored on the object and round-tripped through a QRCode XML element.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

namespace JalteRen.PrinterHelper
{
/// <summary>
/// QRCodePrintObject 包含通过文本描述显示的对象。
/// </summary>
/// <remarks>
/// <example>
///	QRCodePrintObject t = new QRCodePrintObject();
///	t.Text = "Text Print Object";
///	</example>
///	</remarks>

public class QRCodePrintObject : PrintObject
{
    #region 新成员
    private QRMode p_qRMode;
    private QRErrorCorrectionLevel p_qRErrorCorrectionLevel;

    public QRMode QRMode
    {
        get { return p_qRMode; }
        set { p_qRMode = value; }
    }

    public QRErrorCorrectionLevel QRErrorCorrectionLevel
    {
        get { return p_qRErrorCorrectionLevel; }
        set { p_qRErrorCorrectionLevel = value; }
    }
    #endregion

    public QRCodePrintObject()
    {
        this.QRMode = QRMode.MODE_ALPHA_NUM;
        this.QRErrorCorrectionLevel = QRErrorCorrectionLevel.M;
        // An empty property name means the printed code always uses Text.
        this.PropertyName = "";
    }

    protected override void DoPrint(Graphics g, bool printMode = false, PageInfo pi = null)
    {
        try
        {
            string text = this.Text;
            // Substitution needs print mode and page info, so on-screen display always shows Text.
            if (printMode && pi != null && !string.IsNullOrEmpty(PropertyName) && pi.DocumentProperties.ContainsKey(PropertyName))
            {
                text = pi.DocumentProperties[PropertyName];
            }
            QRCode qrCode = new QRCode((int)p_qRMode, p_qRErrorCorrectionLevel);
            qrCode.AddData(text);


            Rectangle boundRectangle = this.DisplayRectangleX(printMode);
            Rectangle graphRectangle = new Rectangle(boundRectangle.X + Padding.Left, boundRectangle.Y + Padding.Top, boundRectangle.Width - Padding.Horizontal, boundRectangle.Height - Padding.Vertical);

            // The code is a square whose side is the shorter side of the padded area, centered
            // along the longer side; for a 200 by 150 area at X, Y the side is 150 and the square
            // starts at X + 25, Y.
            float codeWidth = graphRectangle.Width < graphRectangle.Height ? graphRectangle.Width : graphRectangle.Height;

            float blockX = graphRectangle.X + graphRectangle.Width / 2.0f - codeWidth / 2.0f;
            float blockY = graphRectangle.Y + graphRectangle.Height / 2.0f - codeWidth / 2.0f;

            qrCode.Make();
            int pointCount = qrCode.GetModuleCount();
            // Module size is fractional; a 150 wide square with 25 modules gives modules 6 units
            // wide.
            float pointSize = codeWidth / pointCount;
            using (Brush brush = new SolidBrush(ForeColor))
            {
                // 画内容
                for (int r = 0; r < pointCount; r++)
                {
                    for (int c = 0; c < pointCount; c++)
                    {
                        if (qrCode.IsDark(r, c))
                        {
                            g.FillRectangle(brush, blockX + c * pointSize, blockY + r * pointSize, pointSize, pointSize);

                        }
                    }
                }
            }
        }
        catch (Exception)
        {
            // Any exception while encoding or drawing puts a crossed box in place of the code;
            // modules already filled stay drawn.
            DrawCrossedBox(g, printMode);
        }
    }

    protected override void SerializeLocalDataToXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
    {
        XmlElement elmnt = xmldoc.CreateElement("QRCode");
        elmnt.SetAttribute("mode", this.p_qRMode.ToString());
        elmnt.SetAttribute("errorCorrectionLevel", this.p_qRErrorCorrectionLevel.ToString());
        rootElement.AppendChild(elmnt);
    }

    protected override void DeserializeLocalDataFromXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
    {
        XmlNodeList elmList = rootElement.GetElementsByTagName("QRCode");
        // Takes the first QRCode element anywhere below rootElement; a missing element or a name
        // Enum.Parse does not recognise makes this throw.
        XmlElement aElmnt = (XmlElement)elmList[0];
        this.p_qRMode = (QRMode)Enum.Parse(typeof(QRMode), aElmnt.GetAttribute("mode"));
        this.p_qRErrorCorrectionLevel = (QRErrorCorrectionLevel)Enum.Parse(typeof(QRErrorCorrectionLevel), aElmnt.GetAttribute("errorCorrectionLevel"));
    }
}
}
