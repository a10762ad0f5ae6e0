/*
 * Draws a string inside the object's display rectangle with its font, color and alignment, over
 * its background and under an optional border on any of the four sides. At print time the string
 * can be replaced by the page number or by a document property keyed by PropertyName. When
 * AutoSize is on, each text change resizes the object to the measured text. Border, alignment and
 * AutoSize settings are written to and read from three XML child elements.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;

namespace JalteRen.PrinterHelper
{
/// <summary>
/// TextPrintObject 包含通过文本描述显示的对象。
/// </summary>
/// <remarks>
/// <example>
///	TextPrintObject t = new TextPrintObject();
///	t.Text = "Text Print Object";
///	</example>
///	</remarks>

public class TextPrintObject : PrintObject
{

	#region 新的方法

	/// <summary>
	/// Each side flag turns on one line of the frame drawn by DrawFrame; all start off.
	/// </summary>
	private bool p_ShowTopBorder;
	private bool p_ShowLeftBorder;
	private bool p_ShowRightBorder;
	private bool p_ShowBottomBorder;
	private DashStyle p_BorderFrameStyle;
	/// <summary>
	/// Pen width shared by every drawn side; the constructor sets 1.
	/// </summary>
	private int p_BorderWidth;
	private Color p_BorderColor;
	private HorizontalAlignment p_HorizontalAlignment;
	/// <summary>
	/// This is the visual styles VerticalAlignment enum, mapped to StringFormat.LineAlignment in
	/// DoPrint.
	/// </summary>
	private VerticalAlignment p_VerticalAlignment;
	/// <summary>
	/// Backing field for the AutoSize override, kept apart from the base class's AutoSize.
	/// </summary>
	private bool p_AutoSize;

	[System.ComponentModel.Category("Appearance")]
	public bool ShowTopBorder {
		get { return p_ShowTopBorder; }
		set { p_ShowTopBorder = value; }
	}

	[System.ComponentModel.Category("Appearance")]
	public bool ShowLeftBorder {
		get { return p_ShowLeftBorder; }
		set { p_ShowLeftBorder = value; }
	}

	[System.ComponentModel.Category("Appearance")]
	public bool ShowRightBorder {
		get { return p_ShowRightBorder; }
		set { p_ShowRightBorder = value; }
	}

	[System.ComponentModel.Category("Appearance")]
	public bool ShowBottomBorder {
		get { return p_ShowBottomBorder; }
		set { p_ShowBottomBorder = value; }
	}

	[System.ComponentModel.Category("Appearance")]
	public DashStyle BorderFrameStyle {
		get { return p_BorderFrameStyle; }
		set { p_BorderFrameStyle = value; }
	}

	[System.ComponentModel.Category("Appearance")]
	public int BorderWidth {
		get { return p_BorderWidth; }
		set { p_BorderWidth = value; }
	}

	[System.ComponentModel.Category("Appearance")]
	public Color BorderColor {
		get { return p_BorderColor; }
		set { p_BorderColor = value; }
	}

	[System.ComponentModel.Category("Alignment")]
	public HorizontalAlignment HorizontalAlignment {
		get { return p_HorizontalAlignment; }
		set { p_HorizontalAlignment = value; }
	}

	[System.ComponentModel.Category("Alignment")]
	public VerticalAlignment VerticalAlignment {
		get { return p_VerticalAlignment; }
		set { p_VerticalAlignment = value; }
	}

	public override string Text {
		get { return base.Text; }
		set {
            base.Text = value;
		}
	}


    /// <summary>
    /// The value is checked in OnTextChanged, so turning it on does not resize the object until the
    /// text next changes.
    /// </summary>
    [Description("Size control to fit content (single line text only!)"), DefaultValue(false), Browsable(true)]
    public override bool AutoSize {
        get { return p_AutoSize; }
        set { p_AutoSize = value; }
	}
	#endregion

	#region 基础方法
	/// <summary>
	/// Defaults to 12-point Times New Roman, left and vertically centered text, no borders, and a
	/// 1-wide solid black pen for any border turned on later.
	/// </summary>
	public TextPrintObject() {
		this.Font = new Font("Times New Roman", 12);
		Text = "";
		HorizontalAlignment = HorizontalAlignment.Left;
		VerticalAlignment = VerticalAlignment.Center;
		ShowLeftBorder = false;
		ShowTopBorder = false;
		ShowRightBorder = false;
		ShowBottomBorder = false;
		BorderFrameStyle = DashStyle.Solid;
		BorderWidth = 1;
		BorderColor = Color.Black;
		// This writes the base class's AutoSize, not p_AutoSize, which keeps its default false.
		base.AutoSize = false;
	}

    public TextPrintObject(string s)
		: this() {
		Text = s;
	}

	/// <summary>
	/// Chains through the text constructor, so the default font is created and then replaced by
	/// fnt.
	/// </summary>
	public TextPrintObject(string s, Font fnt)
		: this(s) {
		this.Font = fnt;
	}

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        // Without AutoSize the object keeps the size it was given.
        if (AutoSize)
        {
            ReCalculateControlSize();
        }
    }

    private void ReCalculateControlSize()
    {
        // Measures the text with no width limit and rounds to whole units; a measured 83.6 by 18.4
        // becomes 84 by 18.
        using (Graphics g = Graphics.FromHwnd(this.Handle))
        {
            SizeF sz = g.MeasureString(this.Text, this.Font);
            this.Size = Size.Round(sz);
        }
    }

    protected override void DoPrint(Graphics g, bool printerMode = false, PageInfo pi = null)
    {
        string text = this.Text;
        if (!string.IsNullOrEmpty(this.PropertyName) && pi != null)
        {
            // The name PageNumber prints the current page number as invariant digits, such as 3.
            if (this.PropertyName == "PageNumber")
            {
                text = pi.PageNumber.ToString(CultureInfo.InvariantCulture);
            }
        }

        // A document property under the same key wins over the page number; unlike the QR code
        // object this needs only page info, not printerMode.
        if (pi != null && pi.DocumentProperties != null && !string.IsNullOrEmpty(this.PropertyName) && pi.DocumentProperties.ContainsKey(this.PropertyName))
        {
            text = pi.DocumentProperties[this.PropertyName];
        }

        // The frame is drawn after the text so it lies on top of it.
        DrawBackground(g, printerMode);
        Rectangle box = this.DisplayRectangleX(printerMode);

        // A rectangle equal to RectangleF.Empty, or no text, skips the string only; background and
        // frame are still drawn.
        if (box != RectangleF.Empty && !string.IsNullOrEmpty(text))
        {
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                // GenericTypographic draws without the default format's extra spacing, so Near and
                // Far alignment sit at the box edges.
                using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
                {
                    // 水平对齐设置
                    switch (this.HorizontalAlignment)
                    {
                        case HorizontalAlignment.Left:
                            format.Alignment = StringAlignment.Near;
                            break;
                        case HorizontalAlignment.Center:
                            format.Alignment = StringAlignment.Center;
                            break;
                        case HorizontalAlignment.Right:
                            format.Alignment = StringAlignment.Far;
                            break;
                        // Any value outside the three members falls back to the left.
                        default:
                            format.Alignment = StringAlignment.Near;
                            break;
                    }

                    // 垂直对齐设置
                    switch (this.VerticalAlignment)
                    {
                        case VerticalAlignment.Top:
                            format.LineAlignment = StringAlignment.Near;
                            break;
                        case VerticalAlignment.Center:
                            format.LineAlignment = StringAlignment.Center;
                            break;
                        case VerticalAlignment.Bottom:
                            format.LineAlignment = StringAlignment.Far;
                            break;
                        // Unknown values fall back to the top, although the constructor default is
                        // Center.
                        default:
                            format.LineAlignment = StringAlignment.Near;
                            break;
                    }

                    // 打印
                    g.DrawString(text, Font, brush, box, format);
                }
            }
        }

        DrawFrame(g, box); // 边框绘制
    }

    /// <summary>
    /// Draws each enabled side as its own line with one pen; right and bottom lines sit one unit
    /// inside the box, so for a box at 10, 10 sized 100 by 40 the right line runs at x 109 and the
    /// bottom at y 49.
    /// </summary>
    private void DrawFrame(Graphics g, Rectangle box)
    {
        using (Pen frame = new Pen(this.BorderColor))
        {
            frame.Width = this.BorderWidth;
            frame.DashStyle = this.BorderFrameStyle;

            if (this.ShowTopBorder)
            {
                g.DrawLine(frame, box.X, box.Y, box.X + box.Width, box.Y); //Top
            }

            if (this.ShowLeftBorder)
            {
                g.DrawLine(frame, box.X, box.Y, box.X, box.Y + box.Height); //Left								
            }

            if (this.ShowRightBorder)
            {
                g.DrawLine(frame, box.X + box.Width - 1, box.Y, box.X + box.Width - 1, box.Y + box.Height); //Right
            }

            if (this.ShowBottomBorder)
            {
                g.DrawLine(frame, box.X, box.Y + box.Height - 1, box.X + box.Width, box.Y + box.Height - 1); //Bottom		
            }
        }
    }
    #endregion

    #region 序列化相关方法
    /// <summary>
    /// 序列化的实际操作
    /// </summary>
    /// <param name="xmldoc">当前XML根节点</param>
    /// <param name="rootElement">在正常序列化开始之前作用</param>
    protected override void SerializeLocalDataToXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
    {
        //序列化边框
        XmlElement elmnt = xmldoc.CreateElement("", "Borders", "");
        // Booleans are written as invariant True or False, which Convert.ToBoolean reads back.
        elmnt.SetAttribute("top", this.ShowTopBorder.ToString(CultureInfo.InvariantCulture));
        elmnt.SetAttribute("bottom", this.ShowBottomBorder.ToString(CultureInfo.InvariantCulture));
        elmnt.SetAttribute("left", this.ShowLeftBorder.ToString(CultureInfo.InvariantCulture));
        elmnt.SetAttribute("right", this.ShowRightBorder.ToString(CultureInfo.InvariantCulture));
        elmnt.SetAttribute("width", this.BorderWidth.ToString(CultureInfo.InvariantCulture));
        // Enum values are stored by name so Enum.Parse can restore them.
        elmnt.SetAttribute("frameStyle", this.BorderFrameStyle.ToString());
        // Colors go through HTML notation, a known name or #RRGGBB, which ColorTranslator.FromHtml
        // accepts on reading.
        elmnt.SetAttribute("color", ColorTranslator.ToHtml(this.BorderColor));
        rootElement.AppendChild(elmnt);

        //序列化对齐
        elmnt = xmldoc.CreateElement("", "Alignment", "");
        elmnt.SetAttribute("horizontal", this.HorizontalAlignment.ToString());
        elmnt.SetAttribute("vertical", this.VerticalAlignment.ToString());
        rootElement.AppendChild(elmnt);

        //序列化自动调整大小
        elmnt = xmldoc.CreateElement("", "AutoSize", "");
        elmnt.SetAttribute("value", this.AutoSize.ToString(CultureInfo.InvariantCulture));
        rootElement.AppendChild(elmnt);
    }

    /// <summary>
    /// 反序列化的实际操作
    /// </summary>
    /// <param name="xmldoc">当前XML根节点</param>
    /// <param name="rootElement">在正常序列化开始之前作用</param>
    protected override void DeserializeLocalDataFromXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
    {
        //反序列化边框
        XmlNodeList elmList = rootElement.GetElementsByTagName("Borders"); //获取边框根节点
        // Each lookup takes the first matching element anywhere below rootElement; a missing
        // element, a bad boolean or number, or an unknown enum name throws, and fields already set
        // before that point keep their new values.
        XmlElement aElmnt = (XmlElement)elmList[0];
        this.ShowTopBorder = Convert.ToBoolean(aElmnt.GetAttribute("top"), CultureInfo.InvariantCulture);
        this.ShowLeftBorder = Convert.ToBoolean(aElmnt.GetAttribute("left"), CultureInfo.InvariantCulture);
        this.ShowBottomBorder = Convert.ToBoolean(aElmnt.GetAttribute("bottom"), CultureInfo.InvariantCulture);
        this.ShowRightBorder = Convert.ToBoolean(aElmnt.GetAttribute("right"), CultureInfo.InvariantCulture);
        this.BorderWidth = Convert.ToInt32(aElmnt.GetAttribute("width"), CultureInfo.InvariantCulture);
        this.BorderColor = ColorTranslator.FromHtml(aElmnt.GetAttribute("color"));
        this.BorderFrameStyle = (DashStyle)Enum.Parse(typeof(DashStyle), aElmnt.GetAttribute("frameStyle"));

        //反序列化对齐
        elmList = rootElement.GetElementsByTagName("Alignment");
        aElmnt = (XmlElement)elmList[0];
        this.VerticalAlignment = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), aElmnt.GetAttribute("vertical"));
        this.HorizontalAlignment = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), aElmnt.GetAttribute("horizontal"));

        //反序列化自动调整大小
        elmList = rootElement.GetElementsByTagName("AutoSize");
        aElmnt = (XmlElement)elmList[0];
        // Setting AutoSize here only stores the flag; no resize happens until the text next
        // changes.
        this.AutoSize = Convert.ToBoolean(aElmnt.GetAttribute("value"), CultureInfo.InvariantCulture);
    }
    #endregion
}
}
