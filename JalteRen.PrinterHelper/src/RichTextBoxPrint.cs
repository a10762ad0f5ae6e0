/*
 * A RichTextBox that prints its own text onto a page. Every character is drawn in the font and
 * colour that the box holds for it, read through Select with SelectionFont and SelectionColor,
 * since those work on every platform without a window. Lines wrap at word boundaries and at line
 * breaks; a word wider than the whole line is broken between characters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// Rich text box that can print its content page by page
	/// </summary>
	public class RichTextBoxPrint : RichTextBox
	{
		/// <summary>
		/// Prints the characters from charFrom up to charTo inside e.ContentArea, as many lines as fit
		/// </summary>
		/// <returns>Index of the first character not printed, or charTo when all of it fitted</returns>
		public int Print(int charFrom, int charTo, PrintPageXEventArgs e)
		{
			string text = this.Text;
			Graphics g = e.Graphics;
			Rectangle area = e.ContentArea;
			float top = area.Top;
			int pos = charFrom;

			using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
			{
				format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
				while (pos < charTo)
				{
					// Lay out one line: whole words while they fit, then the line break if one follows
					int lineEnd = pos;
					float x = 0;
					while (lineEnd < charTo && text[lineEnd] != '\n')
					{
						int wordEnd = lineEnd;
						while (wordEnd < charTo && text[wordEnd] != '\n' && !char.IsWhiteSpace(text[wordEnd]))
						{
							wordEnd++;
						}
						float wordWidth = Measure(g, format, text, lineEnd, wordEnd);
						if (x + wordWidth > area.Width)
						{
							if (lineEnd > pos)
							{
								break;
							}
							// The word alone is wider than the line: take as many characters as fit, at least one
							wordEnd = lineEnd + 1;
							while (wordEnd < charTo && Measure(g, format, text, lineEnd, wordEnd + 1) <= area.Width)
							{
								wordEnd++;
							}
							lineEnd = wordEnd;
							break;
						}
						while (wordEnd < charTo && text[wordEnd] != '\n' && char.IsWhiteSpace(text[wordEnd]))
						{
							wordEnd++;
						}
						x += Measure(g, format, text, lineEnd, wordEnd);
						lineEnd = wordEnd;
					}

					// The line is as high as its largest font; an empty line takes the font of its line break
					float height = 0;
					float ascent = 0;
					for (int i = pos; i < Math.Max(lineEnd, pos + 1); i++)
					{
						Font font = FormatAt(i, out Color color);
						height = Math.Max(height, font.GetHeight(g));
						ascent = Math.Max(ascent, Ascent(font, g));
					}
					if (top + height > area.Bottom && top > area.Top)
					{
						return pos;
					}

					// Draw the runs of equal font and colour on a common baseline
					x = area.Left;
					int runStart = pos;
					while (runStart < lineEnd)
					{
						Font font = FormatAt(runStart, out Color color);
						int runEnd = RunEnd(runStart, lineEnd);
						string run = text.Substring(runStart, runEnd - runStart);
						using (Brush brush = new SolidBrush(color))
						{
							g.DrawString(run, font, brush, x, top + ascent - Ascent(font, g), format);
						}
						x += g.MeasureString(run, font, PointF.Empty, format).Width;
						runStart = runEnd;
					}

					top += height;
					pos = (lineEnd < charTo && text[lineEnd] == '\n') ? lineEnd + 1 : lineEnd;
				}
			}
			return charTo;
		}

		private Font FormatAt(int index, out Color color)
		{
			Select(index, 1);
			color = SelectionColor;
			return SelectionFont;
		}

		/// <summary>
		/// End of the run of characters that share the font and colour of the one at start
		/// </summary>
		private int RunEnd(int start, int end)
		{
			Font font = FormatAt(start, out Color color);
			int i = start + 1;
			while (i < end)
			{
				Font next = FormatAt(i, out Color nextColor);
				if (!next.Equals(font) || nextColor != color)
				{
					break;
				}
				i++;
			}
			return i;
		}

		private float Measure(Graphics g, StringFormat format, string text, int start, int end)
		{
			float width = 0;
			while (start < end)
			{
				Font font = FormatAt(start, out Color color);
				int runEnd = RunEnd(start, end);
				width += g.MeasureString(text.Substring(start, runEnd - start), font, PointF.Empty, format).Width;
				start = runEnd;
			}
			return width;
		}

		private static float Ascent(Font font, Graphics g)
		{
			return font.GetHeight(g) * font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetLineSpacing(font.Style);
		}
	}
}
