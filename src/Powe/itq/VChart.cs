/*
 * Fills a chart's grading node. After the base _karma runs and bHasAte is set, it writes the chart
 * area's shadow, font and fills. Title text, font and shadow are written only when the chart has a
 * title. The data series are filled through qserie, and the data-table flag is recorded. Each item
 * carries its own weight: 5 for shadow and font, 10 for fills and the data table, and 35 for the
 * series.
 */
using System;
using Microsoft.Office.Core;
using ppt = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe.itq {
[Serializable]
public class VChart : WELTERIX.Powe.VChart {
public override void karma( ppt.Chart _ch, TDivi di0 ) {
	_karma( _ch );
	bHasAte = true;
	// ChartArea
	TDivi di, di1;
	di	= di0.prow( "그림자" );		// 그림자
	di.knQuota	= 5;
	di.ko_divi	= _ch.ChartArea.Shadow;
	di	= di0.prow( "글꼴" );		// ChartArea 폰트
	di.knQuota	= 5;
	Qa.sDiviFont( di, _ch.ChartArea.Font);
	di	= di0.prow("채우기");
	di.knQuota	= 10;
	di.prow("차트영역").ko_divi	= Qa.gFillChart( _ch.ChartArea.Fill );
	di.prow("그림영역").ko_divi	= Qa.gFillChart( _ch.PlotArea.Fill );
	// Chart Title
	if( _ch.HasTitle ) {
		di	= di0.prow( "차트 제목" );
		di1	= di.prow("내용");	// Title
		di1.nScript		= 1;
		di1.knQuota		= 5;
		di1.ko_divi		= _ch.ChartTitle.Text;
		
		di1	= di.prow("글꼴");	// Title 폰트
		di1.knQuota	= 5;
		Qa.sDiviFont( di1, _ch.ChartTitle.Font );
		
		di1	= di.prow("그림자");	// Title 그림자
		di1.knQuota	= 5;
		di1.ko_divi	= _ch.ChartTitle.Shadow;
		}
	
	di	= di0.prow( "데이터 계열" );
	di.knQuota		= 35;
	// The series node is flagged with kb_shareQuo, and qserie.rinPoItq then fills its rows.
	di.kb_shareQuo	= true;

	qserie.rinPoItq( di );


	// 데이터 테이블
	di	= di0.prow("데이터 테이블 표시");
	di.knQuota	= 10;
	di.ko_divi	= _ch.HasDataTable;


	}
}
}
