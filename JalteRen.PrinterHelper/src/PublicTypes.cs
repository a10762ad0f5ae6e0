/*
 * Declares the shared option types for the printing helpers: a table column description, and enums
 * for background image scaling, barcode kinds and QR code settings. Every ArrayDataColumn
 * constructor chains to the default constructor, so any value a caller does not pass keeps its
 * default. The QR enums carry explicit or order-based integer values that match the bit codes of
 * the QR standard, so their order and numbers must not change.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// A structure describing a typical column within an ArrayData
	/// </summary>
	public class ArrayDataColumn
	{
		#region Properties
		
        /// <summary> Text to display in column header</summary>
        public string Header { get; set; }
        /// <summary> Width of column in percentage (0..1)</summary>
        public float Width { get; set; }
		
        /// <summary> Horizontal alignment of column header and cell values</summary>
        public HorizontalAlignment HorizontalAlignment { get; set; }
        /// <summary> Vertical alignment of column header and cell values</summary>
        public VerticalAlignment VerticalAlignment { get; set; }
		
        /// <summary> Padding to add in between cells</summary>
        public Padding CellPadding { get; set; }
        /// <summary> Font to use for this column's text</summary>
        public Font Font { get; set; }
		
        /// <summary> Color of cell background</summary>
        public Color BackColor { get; set; }
        /// <summary> Color of cell text</summary>
        public Color ForeColor { get; set; }
		
		#endregion
        /// <summary> Default constructor</summary>
        public ArrayDataColumn() 
        { 
            //initialize parameters
            Header = "";
            // A width of 1 is the top of the documented 0 to 1 range; Font starts null, so code
            // that reads it must handle a missing font.
            Width = 1;
            HorizontalAlignment = HorizontalAlignment.Center;
            VerticalAlignment = VerticalAlignment.Center;
            CellPadding = Padding.Empty;
            Font = null;
            BackColor = Color.Transparent;
            ForeColor = Color.Transparent;
        }

        /// <summary> Overload constructor that sets column width</summary>
        public ArrayDataColumn(float width) : this() 
        { 
            // Only the width is set here; header, alignment, padding, font and colours keep their
            // defaults.
            this.Width = width;
        }

		/// <summary> Overload constructor that sets column header text and alignment</summary>
        public ArrayDataColumn(string headerText,
                                HorizontalAlignment hAlign = HorizontalAlignment.Center,
                                VerticalAlignment vAlign = VerticalAlignment.Center)
            : this()
        {
            //store header
            Header = headerText;

            //set alignment
            HorizontalAlignment = hAlign;
            // The width stays at its default of 1.
            VerticalAlignment = vAlign;
        }

		/// <summary> Overload constructor that sets column header text, alignment, and width</summary>
        public ArrayDataColumn(string headerText,
                            	float width,
                                HorizontalAlignment hAlign = HorizontalAlignment.Center,
                                VerticalAlignment vAlign = VerticalAlignment.Center)
            : this()
        {
            //store header
            Header = headerText;
            // Header, width and both alignments are set in one call; padding, font and colours
            // keep their defaults.
            Width = width;

            //set alignment
            HorizontalAlignment = hAlign;
            VerticalAlignment = vAlign;
        }	
	}
	
    /// <summary>
    /// Background image scale options
    /// </summary>
    public enum BackgroundImageScaleMode
    {
        /// <summary> Image kept unscaled</summary>
        Unscaled,
        Zoom,
        ZoomKeepAspectRatio
    }
	
    /// <summary>
    /// Types of barcodes supported.
    /// </summary>
    public enum BarcodeType
    {
        /// <summary> EAN 13-digit barcode code</summary>
        EAN13,
        /// <summary> EAN 8-digit barcode code</summary>
        EAN8,
        /// <summary> UPC-A 12-digit barcode code</summary>
        UPCA,
        /// <summary> ISBN 13-digit barcode code</summary>
        ISBN,
        /// <summary> Code 39 barcode code</summary>
        Code39
    }
    /// <summary>
    /// The levels of error correction supported in QRCodes
    /// </summary>
    /// <remarks> L, M, Q, and H allow 7%, 15%, 25%, and 30% data loss respectively</remarks>
    public enum QRErrorCorrectionLevel
    {
        /// <summary>
        /// The implicit values run M = 0, L = 1, H = 2, Q = 3, which are the QR standard's two-bit
        /// error correction indicators (M 00, L 01, H 10, Q 11), so reordering the members would
        /// change the encoded codes.
        /// </summary>
        M,
        L,
        H,
        Q
    }

    /// <summary>
    /// QR code modes
    /// </summary>
    public enum QRMode
    {
        /// <summary>
        /// These values are the QR standard's four-bit mode indicators: 0001 numeric, 0010
        /// alphanumeric, 0100 byte, 1000 Kanji.
        /// </summary>
        MODE_NUMBER = 1, 
        MODE_ALPHA_NUM = 2, 
        MODE_8BIT_BYTE = 4, 
        MODE_KANJI = 8
    }
    /// <summary>
    /// QR code mask patterns
    /// </summary>
    internal enum QRMaskPattern
    {
        /// <summary>
        /// The values 0 to 7 are the three-bit mask references in QR format information, and each
        /// name spells its value in binary.
        /// </summary>
        PATTERN000 = 0, 
        PATTERN001 = 1, 
        PATTERN010 = 2, 
        PATTERN011 = 3,
        PATTERN100 = 4, 
        PATTERN101 = 5, 
        PATTERN110 = 6, 
        PATTERN111 = 7
    }
}
