/*
 * Reads an Excel chart through Interop and records its settings as scored check items. drin_chart
 * sets up the shared state: a fresh title, the comparison chart taken from the land object, the
 * axes, the title and the chart area. eat_chart and eatLeader_chart each call drin_chart first and
 * stop with false if it fails. Each then walks a fixed, numbered list of items under its own
 * section of WELTERIX.VLand.bob, giving every item a knQuota and storing the value read from the
 * chart in ko_divi. Helper methods turn the 3D rotation and legend position into text, and the
 * text box found by qboxText fills the text-input item.
 */
using System;
using System.Linq;

namespace WELTERIX.Exce {
	using Microsoft.Office.Interop.Excel;
	using Scri;
	using WinForms = System.Windows.Forms;

	/// <summary>
	/// Chart의 속성을 가지는 경우는 Chart, 경우, ChartObject
	/// </summary>
	[Serializable()]
	public class VChart : WChart {
		/// <summary>
		/// Excel.ChartObject
		/// </summary>
		[NonSerialized()]
		public object oxShape_chart;
		/// <summary>
		/// 비교 차트. Excel에서는 비교 차트를 읽을 수 없어서, Excel로 부터 읽은 실제 차트를 기준으로 제대로 읽었는지 확인한다.
		/// </summary>
		[NonSerialized()]
		public VChart mCrit_chart;
		/// <summary>
		/// 원형 차트 만들기
		/// </summary>
		ZPieGroup zpie_chart;

		/// <summary>
		/// 차트 제목
		/// </summary>
		public WChartTitle chartTitle;
		/// <summary>
		/// 추가된 텍스트 상자
		/// </summary>
		public QBoxText qboxText = new QBoxText();
		/// <summary>
		/// 차트 영역
		/// </summary>
		public ZAreaChart areaChart = new ZAreaChart();
		public VChart() {
		}
		/// <summary>
		/// 파생클래스에서 반드시 구현해 주어야 한다.
		/// </summary>
		public virtual WChartTitle NewChartTitle() {
			// drin_chart calls this at the start of every read, so each read gets a new title
			// object, and an override changes the title type used by both eat methods.
			return new WChartTitle();
		}
		/// <summary>
		/// 3차원 보기효과를 나타낸다.
		/// </summary>
		/// <param name="_ch"></param>
		/// <returns></returns>
		public static string gsRotate3D(_Chart _ch) { string ret = null;
			// Elevation 15 and Rotation 20 give 상하회전:15, 좌우회전:20; if reading either property
			// throws, ret stays null and the caller stores null.
			try { ret = "상하회전:"+_ch.Elevation.ToString()+", 좌우회전:"+_ch.Rotation.ToString();
			} catch { }
			return ret;
		}
		/// <summary>
		/// 범례의 위치를 나타낸다.
		/// </summary>
		/// <param name="_ch"></param>
		/// <returns></returns>
		public string gsLocatLegendRome(_Chart _ch) { Legend tie;
			// A chart whose Legend cannot be read returns null, which differs from the 없음 returned
			// below when the position test itself throws.
			try { tie = _ch.Legend; } catch { return null; }
			try {
				// Only the legend's left edge relative to fWidth_chart is tested: Left 300 with a
				// width of 400 gives 0.75 and "right", Left 20 gives 0.05 and "left", so a top or
				// bottom legend also lands in one of these two.
				if (tie.Left / fWidth_chart > 0.5) return "차트 오른쪽";
				return "차트 왼쪽";
			} catch { }
			return "없음";
		}
		/// <summary>
		/// 파생클래스에서 _wc를 보고 채워준다
		/// </summary>
		public bool drin_chart(_Chart _ch, VLand _la) {
			// A new title is made on every call, so title values from a previously read chart do
			// not carry over.
			chartTitle = NewChartTitle();
			if (_la != null) {
				// When a land object is given, the comparison chart comes from it; without one the
				// read is abandoned before any item is recorded.
				mCrit_chart = _la.chart_land;
				if (mCrit_chart == null) return false;
			}
			// A hidden chart is rejected, but if Visible cannot be read the exception is swallowed
			// and reading continues.
			try { if (_ch.Visible != XlSheetVisibility.xlSheetVisible) return false;
			} catch { }
			// WChart, WAxis 들을 초기화한다.
			_karma(_ch);
			// WChartTitle를 채운다.
			chartTitle.eat_chartTi(_ch);
			// 차트 영역을 채운다.
			try {
				// A chart area that cannot be read is skipped, and the setup still reports
				// success.
				areaChart.eat_areaCha(_ch.ChartArea);
			} catch { }
			return true;
		}
		/// <summary>
		/// _la가 null 이면 원본 서식을 읽은 것이고 _la가 null 아니면 의심서식을 읽은 것이다.
		/// </summary>
		public virtual bool eat_chart(_Chart _ch, string _sSheet, _Worksheet _ws, VLand _lac) {
			// A null worksheet is treated as the chart having been made on a new sheet; this flag
			// later marks that item Ok.
			bool bCreateNewSheet = _ws == null;
			// Nothing is added to the item tree when the shared setup fails.
			if (!drin_chart(_ch, _lac)) return false;
			TDivi tie, t1;
			// Creates the parent item for section 2, 1; the following calls add numbered children
			// 0 to 10 under it, with item 8 split into two sub-items.
			WELTERIX.VLand.bob.ggDivi(2, 1, "차트 작성");
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 0, "추출 자료 이용");
			tie.knQuota = 6;
			tie.ko_divi = qserie.carName_zserie;
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 1, "새로운 시트로 작성");
			tie.knQuota = 3;
			if (bCreateNewSheet == true) {
				((VLand)(object)WELTERIX.VLand.land).caNameSheet.yAdd_carray("차트");
				tie.ko_divi = "Ok";	// 무조건 새로운 시트로...
			}
			// 시트명 대체
			if (_sSheet == null) _sSheet = _ch.Name;
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 2, "시트명(응시자명) 입력");
			tie.eAbnor = TDivi.eAbnorma.nameStudent;
			tie.knQuota = 4;tie.ko_divi = _sSheet;
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 3, "차트 종류 지정");
			tie.knQuota = 4;tie.ko_divi = _ch.ChartType;
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 4, "차트 제목, 서식 지정");
			tie.eAbnor = TDivi.eAbnorma.text;
			tie.knQuota = 6;
			chartTitle.drin_chartTi(tie/*제목*/);
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 5, "축서식");
			tie.knQuota = 7;
			if (axisValue != null) axisValue.rin_axis(tie/*Y축서식*/);
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 6, "데이터 계열");
			t1 = tie.prow("간격 너비");
			t1.knQuota = 6;
			// If Column3DGroup throws, the gap-width row keeps its quota but gets no value.
			try { t1.ko_divi = _ch.Column3DGroup.GapWidth;
			} catch { }
			t1 = tie.prow("간격 깊이");
			t1.knQuota = 0;
			t1.ko_divi = _ch.GapDepth;
			t1 = tie.prow("차트 깊이");
			t1.knQuota = 0;
			t1.ko_divi = _ch.DepthPercent;
			t1 = tie.prow("선 두께");
			t1.knQuota = 0;
			t1.ko_divi = qserie.carWeightLine_zserie;
			string s5_1 = null;
			// The per-element colour row exists only when nCounNet equals Count: with 4 and 4 it
			// is added as Ok, while with 3 and 4 no row is created at all.
			if (qserie.carColor_zserie.nCounNet == qserie.carColor_zserie.Count) s5_1 = "Ok";
			if (s5_1 != null) {
				t1 = tie.prow("데이터 계열의 요소마다 다른색");
				t1.knQuota = 0;
				t1.ko_divi = s5_1;
			}
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 7, "데이터 계열 서식-데이터 레이블 값");
			tie.knQuota = 6;
			tie.ko_divi = qserie.carLabel_zserie;
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 8, 0, "3차원 보기효과");
			tie.knQuota = 6;
			tie.ko_divi = gsRotate3D(_ch);
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 8, 1, "그림영역 채우기");
			tie.knQuota = 0;
			tie.ko_divi = Qaa.gcaFillChart(_ch.PlotArea.Fill);
			// 추가된 텍스트
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 9, "텍스트 입력");
			tie.knQuota = 6;
			// The text box is looked for first among the chart's own shapes, and only if none is
			// found and a worksheet is given, among the worksheet's shapes.
			qboxText.eat_qboxte(_ch.Shapes, mCrit_chart, this);
			if (qboxText.wbox0 == null && _ws != null)
				qboxText.eat_qboxte(_ws.Shapes, mCrit_chart, this);
			t1 = tie.prow("내용");
			t1.eAbnor = TDivi.eAbnorma.text;
			// The content and position rows are always created but stay empty when no text box was
			// found.
			if (qboxText.wbox0 != null) t1.ko_divi = qboxText.wbox0.s_wbox;
			t1 = tie.prow("위치");
			if (qboxText.wbox0 != null) t1.ko_divi = qboxText.wbox0.sPos_wbox;
			// 범례
			tie = WELTERIX.VLand.bob.ggDivi(2, 1, 10, "범례 지정");
			tie.knQuota = 6;
			tie.ko_divi = gsLocatLegendRome(_ch);
			return true;
		}
		/// <summary>
		/// _la가 null 이면 원본 서식을 읽은 것이고 _la가 null 아니면 의심서식을 읽은 것이다.
		/// </summary>
		public bool eatLeader_chart(_Chart _ch, string _sSheet, _Worksheet _ws, VLandLeader _la) {
			// Follows the same flow as eat_chart but under section 3, 1, with other knQuota values
			// and a branch on chart type.
			if (!drin_chart(_ch, _la)) return false;
			// 피평가자가 규정된 양식에 의해서 작성한 경우
			TDivi tie, s3; WELTERIX.VLand.bob.ggDivi(3, 1, "과제3-2");
			// 4.1항목
			tie = WELTERIX.VLand.bob.ggDivi(3, 1, 0, "추출 자료 이용");
			tie.knQuota = 12;
			tie.ko_divi = qserie.carName_zserie;
			// 4.2항목
			tie = WELTERIX.VLand.bob.ggDivi(3, 1, 1, "새로운 시트로 작성");
			tie.knQuota = 4;
			// Unlike eat_chart, the new-sheet item here depends on whether a sheet name was
			// passed, not on the worksheet.
			if (_sSheet == null) tie.ko_divi = "Ok";	// 무조건 새로운 시트로...
			// 4.3항목
			if (_sSheet == null) _sSheet = _ch.Name;
			tie = WELTERIX.VLand.bob.ggDivi(3, 1, 2, "시트명(응시자명) 입력");
			tie.eAbnor = TDivi.eAbnorma.nameStudent;
			tie.knQuota = 4;tie.ko_divi = _sSheet;
			XlChartType xct2_1 = _ch.ChartType;
			tie = WELTERIX.VLand.bob.ggDivi(3, 1, 3, "차트 종류 지정");
			tie.knQuota = 6;tie.ko_divi = xct2_1;
			// 4.4항목
			tie = WELTERIX.VLand.bob.ggDivi(3, 1, 4, "차트 제목, 서식 지정");
			tie.eAbnor = TDivi.eAbnorma.text;
			tie.knQuota = 8;
			chartTitle.drin_chartTi(tie/*제목*/);
			// Pie settings are read only for xl3DPie charts; the next test checks zpie_chart
			// itself, so a value left from an earlier call on the same object also selects the pie
			// items.
			if (xct2_1 == XlChartType.xl3DPie) {
				zpie_chart = new ZPieGroup(); zpie_chart.eat_zpie(_ch);
			}
			if (zpie_chart != null) {
				// 4.5항목
				tie = WELTERIX.VLand.bob.ggDivi(3, 1, 5, "첫째 조각 각도");
				tie.knQuota = 12;tie.ko_divi = zpie_chart.nFirstSliceAngle;
				// 4.6항목
				tie = WELTERIX.VLand.bob.ggDivi(3, 1, 6, "조각 돌출");
				tie.knQuota = 8;tie.ko_divi = zpie_chart.carExplostion;
				// 4.7항목
				tie = WELTERIX.VLand.bob.ggDivi(3, 1, 7, "데이터 레이블");
				tie.knQuota = 8;tie.ko_divi = zpie_chart.carDataLabel;
				// 4.8항목
				tie = WELTERIX.VLand.bob.ggDivi(3, 1, 8, "데이터 요소 질감");
				tie.knQuota = 8;tie.ko_divi = zpie_chart.carFill_pie;
			} else {
				// 4.5항목
				tie = WELTERIX.VLand.bob.ggDivi(3, 1, 5, "축서식");
				// The axis sub-items are created even when axisValue is null; they are then left
				// without values.
				s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 5, 0, "주단위");
				s3.knQuota = 6;
				if (axisValue != null)
					s3.ko_divi = axisValue.dMajorUnit;
				s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 5, 1, 0, "주 눈금선 표시");
				s3.knQuota = 6;
				if (axisValue != null)
					s3.ko_divi = axisValue.bHasMajorGridLines;
				s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 5, 1, 1, "Y축 최소값");
				s3.knQuota = 0;
				if (axisValue != null)
					s3.ko_divi = axisValue.dMinimumScale;
				// Line charts with markers get their own items 6 to 8, and the drop-line item
				// carries a knQuota with no value set here.
				if (xct2_1 == XlChartType.xlLineMarkers) {
					s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 6, "데이터 계열-하강선");
					s3.knQuota = 8;
					s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 7, "데이터 계열-선 두께");
					s3.knQuota = 8;s3.ko_divi = qserie.carWeightLine_zserie;
					s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 8, "데이터 계열-레이블 값");
					s3.knQuota = 8;s3.ko_divi = qserie.carLabel_zserie;
				} else {
					// 4.6항목
					s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 6, 0, "데이터 계열 서식-차트 깊이");
					s3.knQuota = 8;
					s3.ko_divi = _ch.DepthPercent;
					s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 6, 1, "데이터 계열 - 간격 너비");
					s3.knQuota = 0;
					try { s3.ko_divi = _ch.Column3DGroup.GapWidth;
					} catch { } /* Bar 일 때에는 cht.Column3DGroup가 유효하지 않아 예외 발생*/
					string s5_1 = null;
					// Same rule as in eat_chart: the colour row is added only when nCounNet equals
					// Count.
					if (qserie.carColor_zserie.nCounNet == qserie.carColor_zserie.Count) s5_1 = "Ok";
					if (s5_1 != null) {
						s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 6, 2, "데이터 계열의 요소마다 다른색");
						s3.knQuota = 0;
						s3.ko_divi = s5_1;
					}
					// 4.7항목
					s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 7, 0, "데이터 계열 서식-데이터 레이블 값");
					s3.knQuota = 8;
					s3.ko_divi = qserie.carLabel_zserie;
					s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 7, 1, "데이터 계약 서식-무늬");
					s3.knQuota = 0;
					s3.ko_divi = qserie.carPattern_zserie;
					// 4.8항목
					s3 = WELTERIX.VLand.bob.ggDivi(3, 1, 8, "3차원 보기효과");
					s3.knQuota = 8;
					s3.ko_divi = gsRotate3D(_ch);
				}
			}
			// 4.9항목
			tie = WELTERIX.VLand.bob.ggDivi(3, 1, 9, "텍스트 입력");
			// Text-box lookup repeats eat_chart: chart shapes first, then worksheet shapes only
			// when none was found.
			tie.knQuota = 8;qboxText.eat_qboxte(_ch.Shapes, mCrit_chart, this);
			if (qboxText.wbox0 == null && _ws != null)
				qboxText.eat_qboxte(_ws.Shapes, mCrit_chart, this);
			s3 = tie.prow("내용"); s3.eAbnor = TDivi.eAbnorma.text;
			if (qboxText.wbox0 != null) s3.ko_divi = qboxText.wbox0.s_wbox;
			s3 = tie.prow("위치");
			if (qboxText.wbox0 != null) s3.ko_divi = qboxText.wbox0.sPos_wbox;
			// 4.10항목
			tie = WELTERIX.VLand.bob.ggDivi(3, 1, 10, "범례 지정");
			// The legend item stores right, left, 없음 or null, as decided by gsLocatLegendRome.
			tie.knQuota = 6;tie.ko_divi = gsLocatLegendRome(_ch);
			return true;
		}
	}
}
