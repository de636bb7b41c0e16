/*
 * Reads the name, size, effects and color of an Excel Font or a PowerPoint ChartFont and appends
 * them to four parallel CArray columns held by a UFont. Each eat_font or karma call adds exactly
 * one entry to every column, so entries with the same index describe the same font. The static
 * readers turn a read that throws into null, and a mixed or DBNull value into the literal "혼합".
 * sDivi_font then attaches the columns to a TDivi as labeled rows, and ca_font hands the four
 * columns back as one CArray.
 */
using System;

using Microsoft.Office.Interop.Excel;
using EXC = Microsoft.Office.Interop.Excel;
using EPT = Microsoft.Office.Interop.PowerPoint;
using EXP = Microsoft.Office.Interop.Excel;

namespace WELTERIX
{
	[Serializable()]
	public class UFont
	{
		public CArray	caName_font		= new CArray(true);
		public CArray	caSize_font		= new CArray(true);
		public CArray	caEffe_font		= new CArray(true);
		public CArray	caColo_font		= new CArray(true);
		public UFont()
		{
			// Only the effects column sets kb_useNull; the other three columns rely on the
			// constructor's true argument alone.
			caEffe_font.kb_useNull  = true;           //ºñ¾îÀÖÀ¸¸é "¾øÀ½"À¸·Î Äõ¸®
		}

		public static string gsFontName(Microsoft.Office.Interop.Excel.Font _fo)
		{
			object obj = null;
			try
			{
				obj = _fo.Name;
			}catch{return null;}
            // A range with several fonts gives a non-string value, so the mixed label is returned
            // instead of a name.
            if (obj is string) return (string)obj; else return "혼합";
        }
        public static string gsFontName(Microsoft.Office.Interop.PowerPoint.ChartFont _fo)
        {
            object obj = null;
            try
            {
                obj = _fo.Name;
            }
            catch { return null; }
            if (obj is string) return (string)obj; else return "혼합";
        }
		public static object goFontSize(Microsoft.Office.Interop.Excel.Font _fo)
		{
			object obj = null;
			try
			{
				obj = _fo.Size;
			}catch{return null;}
			// Any other value, usually a double, is returned as the raw boxed object, unchanged.
			if (obj == DBNull.Value) obj = "혼합"; return obj;
        }
        public static object goFontSize(Microsoft.Office.Interop.PowerPoint.ChartFont _fo)
        {
            object obj = null;
            try
            {
                obj = _fo.Size;
            }
            catch { return null; }
            if (obj == DBNull.Value) obj = "혼합"; return obj;
        }
		public static CArray gcaFontEffec(Microsoft.Office.Interop.Excel.Font _fo)
		{
			CArray ar = new CArray();
			ar.kb_proliferate = true;
			object obj = null;
			try
			{
				// Only the Bold read is guarded. If it throws, the whole result is null rather
				// than an empty array.
				obj = _fo.Bold;
			}catch{return null;}
			if (obj is bool && (bool)obj)
				ar.yAdd_carray("진하게");
			obj = _fo.Italic;
			if (obj is bool && (bool)obj)
				ar.yAdd_carray("기울임꼴");//¹ÙÁËÃ¼
			obj = _fo.Shadow;
			if (obj is bool && (bool)obj)
				ar.yAdd_carray("그림자");
			obj = _fo.Underline;
			// A DBNull underline is skipped, and a value that cannot be cast to XlUnderlineStyle
			// is silently ignored. For example, Bold true with xlUnderlineStyleSingle yields the
			// bold and underline labels.
			if (obj != DBNull.Value)
			try
			{
				if ((XlUnderlineStyle)obj != XlUnderlineStyle.xlUnderlineStyleNone)
					ar.yAdd_carray("밑줄");
			}catch{}
			return ar;
		}
		public static CArray gcaFontEffec(Microsoft.Office.Interop.PowerPoint.ChartFont _fo)
		{
			CArray ar = new CArray();
			ar.kb_proliferate = true;
            try
            {
                // Only msoTrue counts, so msoMixed and msoFalse add no label.
                if (_fo.Bold == Microsoft.Office.Core.MsoTriState.msoTrue)
                    ar.yAdd_carray("진하게");
            }
            catch { return null; }
            if (_fo.Italic == Microsoft.Office.Core.MsoTriState.msoTrue)
                ar.yAdd_carray("기울임꼴");//¹ÙÁËÃ¼
            if (_fo.Shadow == Microsoft.Office.Core.MsoTriState.msoTrue)
                ar.yAdd_carray("그림자");
            if(_fo.Underline == Microsoft.Office.Core.MsoTriState.msoTrue)
				ar.yAdd_carray("밑줄");
			return ar;
		}

		public void eat_font(Microsoft.Office.Interop.Excel.Font _fo)
		{
			caName_font.yAdd_carray( gsFontName(_fo) );
			caSize_font.yAdd_carray( goFontSize(_fo) );
			// The color is converted to a TColor by tatf.gColor before it is stored, unlike the
			// name and size, which are stored as read.
			TColor co0 = tatf.gColor(_fo.Color);
			caColo_font.yAdd_carray(co0);
			CArray ca = gcaFontEffec(_fo);
			// The effect list is stored as a nested CArray, or as null when reading Bold failed.
			caEffe_font.yAdd_carray(ca);//¹¹ÀÇ B5|Áø µÉ¼ö ÀÖÀ½.
		}

		public void karma(Microsoft.Office.Interop.PowerPoint.ChartFont _fo)//Worksheet-.Shapes(1).Chart.ChartArea.Font
		{
			caName_font.yAdd_carray( gsFontName(_fo) );
			caSize_font.yAdd_carray( goFontSize(_fo) );
			TColor co0 = tatf.gColor(_fo.Color);
			caColo_font.yAdd_carray(co0);
			CArray ca = gcaFontEffec(_fo);
			caEffe_font.yAdd_carray(ca);//¹¹ÀÇ B5|Áø µÉ¼ö ÀÖÀ½.
		}
		//------------------------ Ç¥±â
		public void sDivi_font(TDivi _di)
		{
			// Name and size rows are always attached at fixed positions 0 and 1, even when they
			// are empty.
			_di.ggmDaug(0, "이름").ko_divi  = caName_font;
			_di.ggmDaug(1, "크기").ko_divi  = caSize_font;
			// Effects and color rows appear only after at least one font has been added.
			if (caEffe_font.Count > 0)
				_di.prow("효과").ko_divi = caEffe_font;
			if (caColo_font.Count > 0)
				_di.prow("색깔").ko_divi = caColo_font;
		}
		public CArray ca_font()
		{
			// The order is name, size, effects, color, so callers indexing the result depend on
			// it.
			return new CArray() {caName_font, caSize_font, caEffe_font, caColo_font};
		}
	}
}
