using System;
using System.Drawing;
using System.Collections.Generic;

namespace JalteRen.PrinterHelper
{
/// <summary>
/// 打印元素集合
/// </summary>
/// 
/// <remarks>
/// 	<example>
///		PrintObjectCollection test = new PrintObjectCollection();
///		test.Add(new QRCodePrintObject(), 30, 30);
///		test.AddAtMillimeter(new LinePrintObject(), 5, 1);
///		test.AddAtMillimeter(new TextPrintObject("Text Print Object"), 30, 5);
///		test.AddAtMillimeter(new ImagePrintObject("PrintAbol.png"), 60, 5);
///		test.AddAtMillimeter(new CirclePrintObject(), 6, 10);
///		test.AddAtMillimeter(new BarCodePrintObject(), 25, 45);
///
///		</example>
///	</remarks>

public class PrintObjectCollection : List<PrintObject>
{
    public void Add(PrintObject po, int x, int y)
    {
        po.Location = new Point(x, y);
        base.Add(po);
    }

    // 使用mm像素
    public void AddAtMillimeter(PrintObject po, int xmm, int ymm)
    {
        float x = xmm * 100 / 25.4f;
        float y = ymm * 100 / 25.4f;
        Add(po, (int)x, (int)y);
    }
}
}
