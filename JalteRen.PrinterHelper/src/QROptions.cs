/*
 * Holds settings for generating a QR code image: size, error correction level, type number and
 * text; the text constructor fills in 256 by 256, type 4 and level H.
 */
namespace JalteRen.PrinterHelper
{
struct QROptions
{
    private int _Width;
    private int _Height;
    private QRErrorCorrectionLevel _CorrectLevel;
    private int _TypeNumber;
    private string _Text;

    public int Width
    {
        get { return _Width; }
        set { _Width = value; }
    }
    public int Height
    {
        get { return _Height; }
        set { _Height = value; }
    }
    public QRErrorCorrectionLevel CorrectLevel
    {
        get { return _CorrectLevel; }
        set { _CorrectLevel = value; }
    }
    public int TypeNumber
    {
        get { return _TypeNumber; }
        set { _TypeNumber = value; }
    }
    public string Text
    {
        get { return _Text; }
        set { _Text = value; }
    }

    /// <summary>
    /// Chains to this() so every field is zeroed first, which a struct needs before its properties
    /// can be assigned; a default QROptions has zero size and no text.
    /// </summary>
    public QROptions(string text)
        : this()
    {
        Width = 256;
        Height = 256;
        TypeNumber = 4;
        CorrectLevel = QRErrorCorrectionLevel.H;
        Text = text;
    }
}
}
