/*
 * Reads the 3-D pie group's first slice angle and, for the first series only, lists the categories
 * whose points are exploded, carry data labels or use textured fills.
 */
using System;
using Core = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce {
	[Serializable]
	public class ZPieGroup {
		public int nFirstSliceAngle;
		public CArray carExplostion = new CArray();
		public CArray carFill_pie   = new CArray();
		public CArray carDataLabel  = new CArray();
		public void eat_zpie(Excel._Chart _ch) {
			try {
				nFirstSliceAngle= _ch.Pie3DGroup.FirstSliceAngle;
				// Any exception ends the reading silently, and entries already added stay in
				// place.
				foreach (Excel.Series se in (Excel.SeriesCollection)_ch.SeriesCollection(Type.Missing)) {
					bool bo = se.HasDataLabels;
					Array arr = (Array)se.XValues;
					int i;
					int nC = arr.Length;
					// Points and category values share the 1-based index, so with four categories
					// i runs from 1 to 4.
					for (i=1; i<=nC; i++) {
						Excel.Point pt = (Excel.Point)se.Points( i );
						if ( pt.Explosion > 0 )
							carExplostion.yAdd_carray( arr.GetValue(i) );
						if ( bo && pt.HasDataLabel )
							carDataLabel.yAdd_carray(arr.GetValue(i)?.ToString() + pt.DataLabel.NumberFormat);
						if ( pt.Fill.Type == Core.MsoFillType.msoFillTextured ) {
							string s = arr.GetValue(i).ToString() + pt.Fill.PresetTexture.ToString();
							carFill_pie.yAdd_carray(s);
						}
					}
					// Only the first series is examined.
					break;
				}
			} catch {				//아 예외처리
			}
		}
	}
}
