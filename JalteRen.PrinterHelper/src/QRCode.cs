/*
 * QR code encoder behind QRCodePrintObject. ZXing's encoder picks the smallest version that holds
 * the text and the most compact mode for it; a text whose mode is wider than the one asked for
 * cannot be written in that mode and is refused.
 */
using System.Collections.Generic;
using ZXing;
using ZXing.QrCode.Internal;

namespace JalteRen.PrinterHelper
{
	internal class QRCode
	{
		private int p_Mode;
		private QRErrorCorrectionLevel p_ErrorCorrectionLevel;
		private string p_Data = "";
		private ByteMatrix p_Matrix;

		/// <param name="mode">One of the QRMode values</param>
		/// <param name="errorCorrectionLevel">Error correction level</param>
		public QRCode(int mode, QRErrorCorrectionLevel errorCorrectionLevel)
		{
			p_Mode = mode;
			p_ErrorCorrectionLevel = errorCorrectionLevel;
		}

		public void AddData(string data)
		{
			p_Data += data;
		}

		public void Make()
		{
			Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
			if (p_Mode == (int)QRMode.MODE_KANJI)
			{
				hints[EncodeHintType.CHARACTER_SET] = "Shift_JIS";
			}

			ZXing.QrCode.Internal.QRCode code = Encoder.encode(p_Data, ErrorCorrectionLevel.forBits((int)p_ErrorCorrectionLevel), hints);
			if (p_Mode == (int)QRMode.MODE_KANJI ? code.Mode.Bits != p_Mode : code.Mode.Bits > p_Mode)
			{
				throw new Error("The text cannot be written in QR mode " + (QRMode)p_Mode);
			}
			p_Matrix = code.Matrix;
		}

		/// <summary>
		/// Number of modules on a side, without a quiet zone
		/// </summary>
		public int GetModuleCount()
		{
			return p_Matrix.Width;
		}

		public bool IsDark(int row, int column)
		{
			return p_Matrix[column, row] == 1;
		}
	}
}
