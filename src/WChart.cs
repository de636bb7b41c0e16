/*
 * Reads Excel or PowerPoint charts through interop into serialisable snapshots and writes them out
 * as TDivi rows. WChart._karma records the chart area size and then fills its legend, axis and
 * series objects, dropping axes it cannot read. QSeries builds one WSeries per series and folds
 * its fields into per-attribute CArray lists, which the rin methods emit. Spore and Twink hold a
 * name/value tree and score it against a TDivi tree by summing a wrong count.
 */
using System;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;

using WELTERIX.Exce;
using WELTERIX.Powe;

using Excel = Microsoft.Office.Interop.Excel;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;


namespace WELTERIX
{
	/// <summary>
	/// Node of a name/value tree whose children are the ArrayList items.
	/// </summary>
	public  class Spore : ArrayList
	{
		public bool did;
		public string name;
		public object valu;

		public Spore()
		{
		}
		public Spore(string _s, object _ob)
		{
			name = _s;
			valu = _ob;
		}
		/// <summary>
		/// Returns the new child so a caller can keep building under it.
		/// </summary>
		public Spore prow(string _s, object _ob)
		{
			Spore se = new Spore(_s, _ob);
			Add(se);
			return se;
		}
		/// <summary>
		/// Returns the first child whose name equals _td.s0_divi, or null. With duplicate names,
		/// later children are never found.
		/// </summary>
		public Spore jjSpo(TDivi _td)
		{
			foreach (Spore se in this)
			{
				if (se.name == _td.s0_divi)
				{
					return se;
				}
			}
			return null;
		}
	}
	public class QTwink : ArrayList
	{
		public TDivi tdiv;
		public Twink best;
	}
	public class Twink
	{
		public Spore spor;
		public short wrong;


		/// <summary>
		/// Walks the TDivi tree beside the matching Spore tree and accumulates into wrong. A child
		/// with its own children recurses. An unmatched leaf adds its nQuot_divi, or -1 when that
		/// is 0, and a matched leaf adds compSpore of the spore's value. With _qsp null the whole
		/// subtree is unmatched, so leaves with nQuot_divi 3 and 0 change wrong by 3 + -1 = 2.
		/// </summary>
		public void relent(TDivi _td, Spore _qsp)
		{
			if (_qsp == null)
			{
				foreach (TDivi di in _td.ram_divi)
				{
					if (di.ram_divi.Count > 0)
					{
						relent(di, null);
					}
					else if (di.nQuot_divi != 0)
					{
						wrong += (short)di.nQuot_divi;
					}
					else
						wrong += -1;
				}
				return;
			}
			foreach (TDivi di in _td.ram_divi)
			{
				Spore tm = _qsp.jjSpo(di);
				// tm may be null here, and the recursion then takes the unmatched path for the
				// whole subtree.
				if (di.ram_divi.Count > 0)
				{
					relent(di, tm);
				}
				else if (tm == null)
				{
					if (di.nQuot_divi != 0)
					{
						wrong += (short)di.nQuot_divi;
					}
					else
						wrong += -1;
				}
				else
				{
					wrong += (short)di.compSpore(tm.valu);
				}
			}
		}
	}
	/// <summary>
	/// Snapshot of a chart legend: its coarse position, label font and shadow flag.
	/// </summary>
	[Serializable]
	public class VLegend : URule
	{
		public string sLocat_legend;
		public string sFont;
		public bool bShadow_legend;

		/// <summary>
		/// Static, so all instances share them. u2sLocat reads whatever the last eat_legend or
		/// karma call stored, so the two must run back to back.
		/// </summary>
		static double dXx, dYy;

		public VLegend()
		{
			s_rule = "범례";
		}
		/// <summary>
		/// The centre is a fraction of the chart size. Above 0.67 means right or bottom, below 0.33
		/// left or top, and the middle band adds nothing. A centre at (0.8, 0.2) gives right then
		/// top, while (0.5, 0.5) adds nothing and becomes the centre word. Because it appends, a
		/// second call on the same instance adds to the earlier text.
		/// </summary>
		void u2sLocat()
		{
			if (dXx > 0.67)
			{
				sLocat_legend += "오른쪽, ";
			}
			else if (dXx < 0.33)
			{
				sLocat_legend += "왼쪽, ";
			}
			if (dYy > 0.67)
			{
				sLocat_legend += "아래쪽, ";
			}
			else if (dYy < 0.33)
			{
				sLocat_legend += "위쪽, ";
			}
			if (sLocat_legend == null)
			{
				sLocat_legend = "가운데";
			}
		}


		/// <summary>
		/// Returns true on failure. The centre is Left + Width / 2 over the chart width, so Left
		/// 300 and Width 100 in a 500-wide chart gives 0.7. fWidth_chart and fHeigh_chart must
		/// already be set. Only the geometry reads are inside the try, so an exception from the
		/// font or shadow read propagates.
		/// </summary>
		public bool eat_legend(Excel._Chart _ch, WChart _vch)
		{
			Excel.Legend legend;
			try
			{
				legend = _ch.Legend;
				dXx = (double)legend.Left + (double)legend.Width / 2;
				dYy = (double)legend.Top + (double)legend.Height / 2;

				dXx /= _vch.fWidth_chart;
				dYy /= _vch.fHeigh_chart;
			}
			catch { return true; }
			sFont = Qaa.gsFont(legend.Font);
			bShadow_legend = legend.Shadow;
			u2sLocat();
			return false;

		}
		/// <summary>
		/// PowerPoint counterpart of eat_legend, with the same return convention.
		/// </summary>
		public bool karma(PowerPoint.Chart _ch, WChart _vch)
		{
			PowerPoint.Legend legend;
			try
			{
				legend = _ch.Legend;
				dXx = (double)legend.Left + (double)legend.Width / 2;
				dYy = (double)legend.Top + (double)legend.Height / 2;

				dXx /= _vch.fWidth_chart;
				dYy /= _vch.fHeigh_chart;
			}
			catch { return true; }
			sFont = Qaa.gsFont(legend.Font);
			bShadow_legend = legend.Shadow;
			u2sLocat();
			return false;

		}

		/// <summary>
		/// The shadow row is written only when the legend has a shadow.
		/// </summary>
		public void drin_legend(TDivi _di)
		{
			_di.prow("위치").ko_divi = sLocat_legend;
			_di.prow("글꼴").ko_divi = sFont;
			if (bShadow_legend)
			{
				_di.prow("그림자").ko_divi = bShadow_legend;
			}
		}





	}

	[Serializable]
	public class WChart
	{
		public virtual ZAxis NewAxis() { return new ZAxis(); }

		public double fWidth_chart, fHeigh_chart;
		public QSeries qserie = new QSeries();
		public VLegend legend = new VLegend();



		/// <summary>
		/// Set to null when the axis cannot be read, so code using these fields must check for
		/// null.
		/// </summary>
		public AxisValu axisValue, axis2valu;
		public ZAxis axisCategory;

		/// <summary>
		/// The chart area size is read first because the legend reader divides by it. Each axis is
		/// built, read, and replaced by null on failure, and the series are read last.
		/// </summary>
		public virtual void _karma(PowerPoint.Chart _ch)
		{
			fHeigh_chart = _ch.ChartArea.Height;
			fWidth_chart = _ch.ChartArea.Width;
			if (legend.karma(_ch, this))
				legend.kb_failEat = true;
			axisCategory = new ZAxis();
			axisCategory._karma(_ch, 
				PowerPoint.XlAxisType.xlCategory, 
				PowerPoint.XlAxisGroup.xlPrimary);
			if (axisCategory.kb_failEat)
				axisCategory = null;

			axisValue = new AxisValu();
			axisValue._karma(_ch, 
				PowerPoint.XlAxisType.xlValue,
				PowerPoint.XlAxisGroup.xlPrimary);
			if (axisValue.kb_failEat)
				axisValue = null;

			qserie.eat_zserie(_ch);
		}

		/// <summary>
		/// Same sequence for Excel, plus the secondary value axis. All reads share one try, so if
		/// one throws, the fields after it keep their previous values, yet the series are still
		/// read after the catch.
		/// </summary>
		public virtual void _karma(Excel._Chart _ch)
		{
			try
			{
				fHeigh_chart = _ch.ChartArea.Height;
				fWidth_chart = _ch.ChartArea.Width;
				if (legend.eat_legend(_ch, this))
					legend.kb_failEat = true;
				// The result is unused; if this call throws, the catch skips every axis read
				// below.
				_ch.Axes(Excel.XlAxisType.xlCategory, 
					Excel.XlAxisGroup.xlPrimary);

				axisValue = new AxisValu();
				axisValue._karma(_ch, 
					Excel.XlAxisType.xlValue,
					Excel.XlAxisGroup.xlPrimary);
				if (axisValue.kb_failEat)
					axisValue = null;

				axis2valu = new AxisValu();
				axis2valu._karma(_ch,
					Excel.XlAxisType.xlValue,
					Excel.XlAxisGroup.xlSecondary);
				if (axis2valu.kb_failEat)
					axis2valu = null;

				axisCategory = new ZAxis();
				axisCategory._karma(_ch,
					Excel.XlAxisType.xlCategory,
					Excel.XlAxisGroup.xlPrimary);
				if (axisCategory.kb_failEat)
					axisCategory = null;
			}
			catch{ }

			qserie.eat_zserie(_ch);
		}
	}

	/// <summary>
	/// Per-series snapshot that eat_wserie fills and QSeries.faience then folds into its lists.
	/// </summary>
	[Serializable]
	public class WSeries
	{
		public CArray tColor = new CArray(true);
		public CArray fillPattern = new CArray(true);
		public bool kb_Line_wserie
		{
			get { return egg_wserie[1]; }
			set { egg_wserie[1] = value; }
		}
		/// <summary>
		/// The point x-values are not serialised; they are only needed while reading.
		/// </summary>
		[NonSerialized]
		Array array_wserie;
		private BitArray egg_wserie = new BitArray(16);


		public string sName_wserie;
		public string sMarker;
		public string sLabel_wserie;
		public string fontLabel;
		public object oBorderWeight;
		public Object oType_wserie;


		/// <summary>
		/// Returns false only when the x-values are not an array. For a series whose type name
		/// contains "Line" the fill reads are skipped, leaving tColor and fillPattern empty. The
		/// loop runs 1..Length because the array from COM is one-based, and it stops at the first
		/// point that cannot be fetched. Each label adds "x:text, " to sLabel_wserie, and only the
		/// first label's font is kept.
		/// </summary>
		public bool eat_wserie(Excel.Series se, QSeries _zse)
		{
			oType_wserie = se.ChartType;
			if (oType_wserie.ToString().Contains("Line"))
			{
				kb_Line_wserie = true;
			}

			int cr, nn;
			try
			{
				string ss = se.Formula;
				sName_wserie = ss;
				if (se.MarkerStyle != Excel.XlMarkerStyle.xlMarkerStyleNone)
				{
					sMarker = se.MarkerStyle.ToString() + ":" + se.MarkerSize.ToString();
				}
				else
					sMarker = null;
			}
			catch { }
			try
			{
				array_wserie = se.XValues as Array;
			}
			catch { }
			if (array_wserie == null)
				return false;
			nn = array_wserie.Length;
			for (cr = 1; cr <= nn; cr++)
			{
				Excel.Point pe = null;
				try
				{
					pe = (Excel.Point)se.Points(cr);
				}
				catch {
					break;
				}
				string s = null;
				s= array_wserie.GetValue(cr).ToString();
				// A single-pass block: the break after the border weight leaves it, and an
				// exception in the fill or weight read also ends it, moving on to the next point.
				do{
					try
					{
						if (pe.HasDataLabel)
						{
							sLabel_wserie += s + ":" + pe.DataLabel.Text + ", ";

							if (fontLabel == null)
							{
								fontLabel = Qaa.gsFont(pe.DataLabel.Font);
							}
						}
					}
					catch { }
					try
					{
						object ob;
						if (!kb_Line_wserie)
						{
							ob = Exce.Qa.gFillChart(pe.Fill);
							if (ob != null)
							{
								// TColor results go to tColor and any other result goes to
								// fillPattern.
								if (ob is TColor)
								{
									tColor.yAdd_carray(ob);
								}
								else
								{
									fillPattern.yAdd_carray(ob);
								}
							}
						}

						ob = pe.Border.Weight;
						// Shared by all series of the chart, so this list holds one weight per
						// point across every series, in reading order.
						_zse.carWeightLine_zserie.yAdd_carray(ob);
						break;
					}
					catch { }
				}while(false);
			}
			return true;
		}

		/// <summary>
		/// PowerPoint version without exception handling, so a failing point read propagates to the
		/// caller. It does not set sName_wserie or sMarker.
		/// </summary>
		public bool eat_wserie(PowerPoint.Series se, QSeries _zse)
		{
			oType_wserie = se.ChartType;
			if (oType_wserie.ToString().Contains("Line"))
			{
				kb_Line_wserie = true;
			}

			array_wserie = se.XValues as Array;
			if (array_wserie == null)
				return false; 


			int cr;
			int nn = array_wserie.Length;
			for (cr = 1; cr <= nn; cr++)
			{
				PowerPoint.Point pe = (PowerPoint.Point)se.Points(cr);
				string s = null;
				s = array_wserie.GetValue(cr).ToString();

				if (pe.HasDataLabel)
				{
					sLabel_wserie += s + ":" + pe.DataLabel.Text + ", ";

					if (fontLabel == null)
					{
						fontLabel = Qaa.gsFont(pe.DataLabel.Font);
					}
				}

				object ob;
				if (!kb_Line_wserie)
				{
					ob = Powe.Qa.gFillChart(pe.Fill);
					if (ob != null)
					{
						if (ob is TColor)
						{
							tColor.yAdd_carray(ob);
						}
						else
						{
							fillPattern.yAdd_carray(ob);
						}
					}
				}

				ob = pe.Border.Weight;
				_zse.carWeightLine_zserie.yAdd_carray(ob);
			}

			return true;
		}


	}

	/// <summary>
	/// Reads an axis's title, tick-label font and major-gridline flag. kb_failEat is set when the
	/// axis cannot be fetched or read, and WChart then drops the axis.
	/// </summary>
	[Serializable]
	public class ZAxis : URule
	{
		public bool bHasMajorGridLines;
		public string sFont;
		public string sTitle_axis;


		/// <summary>
		/// Fetches the axis of the given type within the given group. A lookup error and a read
		/// error both mark failure.
		/// </summary>
		public void _karma(Excel._Chart _ch, 
			Excel.XlAxisType _eType,  Excel.XlAxisGroup _eGroup)
		{
			Excel.Axis axi;
			try
			{
				axi = ((Excel.Axes)_ch.Axes(System.Reflection.Missing.Value,
					_eGroup))
					.Item(_eType, _eGroup);
			}
			catch
			{
				kb_failEat = true;
				return;
			}
			if (karma(axi))
			{
				kb_failEat = true;
				return;
			}

		}
		public virtual void _karma(PowerPoint.Chart _ch,
			PowerPoint.XlAxisType _eType, PowerPoint.XlAxisGroup _eGroup)
		{
			PowerPoint.Axis axi = null;
			try
			{
				axi = ((PowerPoint.Axes)_ch.Axes(System.Reflection.Missing.Value,
					_eGroup)).Item(_eType, _eGroup);
			}
			catch
			{
				kb_failEat = true;
				return;
			}
			if (karma(axi))
			{
				kb_failEat = true;
				return;
			}
		}

		/// <summary>
		/// Returns true on failure. A title is read only when the axis has one, so sTitle_axis
		/// otherwise stays null.
		/// </summary>
		public virtual bool karma(Excel.Axis _axi)
		{
			try
			{
				if (_axi.HasTitle)
				{
					sTitle_axis = _axi.AxisTitle.Text;
				}
				sFont = Qaa.gsFont(_axi.TickLabels.Font);
				bHasMajorGridLines = _axi.HasMajorGridlines;
			}
			catch
			{
				return true;
			}
			return false;
		}
		public virtual bool karma(PowerPoint.Axis _axi)
		{
			try
			{
				if (_axi.HasTitle)
				{
					sTitle_axis = _axi.AxisTitle.Text;
				}
				sFont = Qaa.gsFont(_axi.TickLabels.Font);
				bHasMajorGridLines = _axi.HasMajorGridlines;
			}
			catch
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The font row is written only together with a title, while the gridline row is always
		/// written.
		/// </summary>
		public virtual void rin_axis(TDivi _di)
		{

			if (sTitle_axis != null)
			{
				TDivi ti = _di.prow("제목");
				ti.eAbnor = TDivi.eAbnorma.text;
				ti.ko_divi = sTitle_axis;
				_di.prow("폰트").ko_divi = sFont;
			}
			_di.prow("눈금선 표시").ko_divi = bHasMajorGridLines;
		}


	}
	[Serializable]
	public class AxisValu : ZAxis
	{
		public string sNumberFormat_axis;
		public double dMajorUnit;
		public double dMaximumScale;
		public double dMinimumScale;
		public bool bReversePlotOrder;
		public bool MajorUnitIsAuto;

		/// <summary>
		/// Runs the base reads first and stops if they fail. Scale values are rounded to 5
		/// decimals, so noise such as 0.30000000000000004 becomes 0.3 and equal settings compare
		/// equal.
		/// </summary>
		public override bool karma(Excel.Axis _axi)
		{
			if (base.karma(_axi))
				return true;
			
			try
			{
				sNumberFormat_axis = _axi.TickLabels.NumberFormat;
				dMajorUnit = _axi.MajorUnit;
				dMinimumScale = _axi.MinimumScale;
				dMaximumScale = _axi.MaximumScale;

				dMajorUnit = Math.Round(dMajorUnit, 5);
				dMinimumScale = Math.Round(dMinimumScale, 5);
				dMaximumScale = Math.Round(dMaximumScale, 5);
				bReversePlotOrder = _axi.ReversePlotOrder;
				MajorUnitIsAuto = _axi.MajorUnitIsAuto;
			}
			catch
			{
				return true;
			}
			return false;
		}
		public override bool karma(PowerPoint.Axis _axi)
		{
			if (base.karma(_axi))
				return true;
			
			try
			{
				sNumberFormat_axis = _axi.TickLabels.NumberFormat;
				dMajorUnit = _axi.MajorUnit;
				dMinimumScale = _axi.MinimumScale;
				dMaximumScale = _axi.MaximumScale;

				dMajorUnit = Math.Round(dMajorUnit, 5);
				dMinimumScale = Math.Round(dMinimumScale, 5);
				dMaximumScale = Math.Round(dMaximumScale, 5);
				bReversePlotOrder = _axi.ReversePlotOrder;
				MajorUnitIsAuto = _axi.MajorUnitIsAuto;

			}
			catch
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Minimum and maximum share one row as "min, max", for example "0, 100".
		/// </summary>
		public override void rin_axis(TDivi _di)
		{
			base.rin_axis(_di);

			_di.prow("단위").ko_divi = dMajorUnit;
			_di.prow("값을 거꾸로").ko_divi = bReversePlotOrder;
			_di.prow("최소값, 최대값").ko_divi = dMinimumScale + ", " + dMaximumScale;
			if (sNumberFormat_axis != null)
			{
				_di.prow("표시 형식").ko_divi = sNumberFormat_axis;
			}
		}

	}
	/// <summary>
	/// Aggregates all series of a chart into one CArray per attribute, in series order.
	/// </summary>
	[Serializable]
	public class QSeries : URule
	{
		public CArray caMarker = new CArray();

		public CArray carName_zserie = new CArray();
		public CArray caFontLabel = new CArray();
		public CArray carLabel_zserie = new CArray();
		public CArray carWeightLine_zserie = new CArray(true);
		public CArray carPattern_zserie = new CArray();
		public CArray carColor_zserie = new CArray(true);
		public CArray carType_qserie = new CArray(true);

		public QSeries()
		{
			s_rule = "데이터 계열";
			caFontLabel.kb_lumpPrev = true;
			carName_zserie.kb_proliferate = true;
			carType_qserie.kb_sort_carr = true;
		}
		public virtual WSeries NewWSerie() { return new WSeries(); }

		/// <summary>
		/// A series that yields false is skipped and reading continues. After the loop, usAreaData
		/// derives the data-range text from the names.
		/// </summary>
		public void eat_zserie(Excel._Chart _ch)
		{
			foreach (Excel.Series se in (Excel.SeriesCollection)_ch.SeriesCollection(System.Reflection.Missing.Value))
			{
				WSeries gser = NewWSerie();
				if (gser.eat_wserie(se, this))
					faience(gser);
			}
			usAreaData();
		}

		/// <summary>
		/// Unlike the Excel version, the first series that yields false stops the loop.
		/// </summary>
		public void eat_zserie(PowerPoint.Chart _ch)
		{
			PowerPoint.SeriesCollection scc = (PowerPoint.SeriesCollection)_ch.SeriesCollection(
				System.Reflection.Missing.Value);
			int cr;
			int nn = scc.Count;
			for (cr = 1; cr <= nn; cr++)
			{
				PowerPoint.Series se = (PowerPoint.Series)scc.Item(cr);
				WSeries gser = NewWSerie();
				if (!gser.eat_wserie(se, this))
					break;
				faience(gser);
			}
			usAreaData();
		}

		/// <summary>
		/// Marker, pattern and colour are added only when present. Those lists can therefore be
		/// shorter than the series count, and their positions need not line up with carName_zserie.
		/// </summary>
		public void faience(WSeries wse)
		{
			if (wse.sMarker != null)
			{
				caMarker.yAdd_carray(wse.sMarker);
			}
			carName_zserie.yAdd_carray(wse.sName_wserie);
			caFontLabel.yAdd_carray(wse.fontLabel);
			carLabel_zserie.yAdd_carray(wse.sLabel_wserie);
			if (wse.fillPattern.Count > 0)
			{
				carPattern_zserie.yAdd_carray(wse.fillPattern);
			}
			if (wse.tColor.Count > 0)
			{
				carColor_zserie.yAdd_carray(wse.tColor);
			}

			carType_qserie.yAdd_carray(wse.oType_wserie);
		}


		/// <summary>
		/// Rows go through div_ after the base call. The per-point-colour row appears only with
		/// more than two colour entries when nCounNet equals that count.
		/// </summary>
		public override void rin_rule(TDivi _di)
		{
			base.rin_rule(_di);
			if (caMarker.Count > 0)
			{
				div_.prow("표식 모양:크기").ko_divi = caMarker;
			}
			if (carLabel_zserie.Count > 0)
			{
				div_.prow("값 표시").ko_divi = carLabel_zserie;
				div_.prow("폰트").ko_divi = caFontLabel;
			}
			if (carPattern_zserie.Count > 0)
			{
				div_.prow("무늬").ko_divi = carPattern_zserie;
			}

			int cr= carColor_zserie.Count;
			if (cr > 2 && cr == carColor_zserie.nCounNet)
			{
				div_.prow("요소마다 다른 색").ko_divi = "Ok";
			}

		}

		public void rinPoDiat(TDivi _di)
		{
			base.rin_rule(_di);
			div_.prow("타입").ko_divi = carType_qserie;

			div_.prow("값 표시").ko_divi = carLabel_zserie;
			div_.prow("폰트").ko_divi = caFontLabel;
			if (carPattern_zserie.Count > 0)
			{
				div_.prow("채우기 효과").ko_divi = carPattern_zserie;
			}
			if (carColor_zserie.Count > 0)
			{
				div_.prow("채우기").ko_divi = carColor_zserie;
			}

		}
		/// <summary>
		/// Writes straight to the div_ parameter, without the base call.
		/// </summary>
		public void rinPoItq(TDivi div_)
		{
			div_.prow("타입").ko_divi = carType_qserie;

			div_.prow("값 표시").ko_divi = carLabel_zserie;
			if (carPattern_zserie.Count > 0)
			{
				div_.prow("채우기 효과").ko_divi = carPattern_zserie;
			}
			if (carColor_zserie.Count > 0)
			{
				div_.prow("채우기").ko_divi = carColor_zserie;
			}


		}
		/// <summary>
		/// In each name, the text between the first '!' and the next ',' becomes a label. From the
		/// first series only, the text between the following '!' and ',' becomes sRoot. For
		/// "=SERIES(S!$B$1,S!$A$2:$A$5,S!$B$2:$B$5,1)" the label is "$B$1" and sRoot is
		/// "$A$2:$A$5". Names of another shape can make Substring throw.
		/// </summary>
		public void usAreaData()
		{
			int ln = carName_zserie.Count;
			if (ln < 1)
			{
				return;
			}
			string s;
			int cr;
			for(cr= 0; cr<ln; cr++)
			{
				s = (string)carName_zserie[cr];
				int ds = s.IndexOf('!');
				int de = s.IndexOf(',', ds + 1);
				int rs = s.IndexOf('!', de + 1);
				int re = s.IndexOf(',', rs + 1);

				string s2 = s.Substring(ds + 1, de - ds - 1);
				caLabel.Add(s2);
				if (cr == 0)
				{
					sRoot = s.Substring(rs + 1, re - rs - 1);
				}
			}
			sAreaData = sRoot + " : " + caLabel.ToString();
		}
		/// <summary>
		/// The first series' range, then " : ", then all series labels.
		/// </summary>
		public string sAreaData;
		string sRoot;
		CArray caLabel = new CArray();
		object ooo;
	}


}
