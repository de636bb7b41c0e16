/*
 * Reads fixed cells, formulas and formatting from an Excel worksheet through Office interop and
 * records them in the tree of TDivi evaluation nodes held by VLand.bob. Two sheet layouts are
 * supported: eatRome_vshe and eatLeader_vshe each walk fixed cell addresses, create or fetch nodes
 * by index path with ggDivi, set a quota on each node and store the value read in ko_divi. When a
 * criterion sheet _mCrit is passed, its table block, merge reader and conditional-format analysis
 * are reused, so both sheets are read over the same regions. sDiviConditi depends on bloc0_vwork
 * and x_Worksheet, which both readers assign before calling it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using WELTERIX;


namespace WELTERIX.Exce
{
	/// <summary>
	/// 각 단계를 구현하는 VWorksheet 클래스들의 헤더 클래스
	/// </summary>
	[Serializable()]
	public class VWorksheet : WRule
	{
		/// <summary>
		/// Table region that both readers find from a seed cell (B5 or C20) or copy from the
		/// criterion; sDiviConditi and the border checks read it, so it must be set before them.
		/// </summary>
		public WBlock bloc0_vwork;
		/// <summary>
		/// Conditional-format analysis from the latest sDiviConditi call; when this sheet later
		/// serves as the criterion, the analysis is handed to cook_flesh on the other sheet.
		/// </summary>
		public VFleshBloc fleshConditi;
		/// <summary>
		/// Live interop reference excluded from serialization, so after deserialization it stays
		/// null until one of the reader methods assigns it again.
		/// </summary>
		[NonSerialized()]
		public Microsoft.Office.Interop.Excel._Worksheet x_Worksheet;
		/// <summary>
		/// Merge reader for this sheet; when this sheet is the criterion, eatRome_vshe on the other
		/// sheet passes this instance to eat_merge.
		/// </summary>
		ZMerge zmerge= new ZMerge();

		public VWorksheet()
		{
			// kb_notNull and s_rule are inherited WRule settings, given the same values for every
			// sheet rule.
			kb_notNull= true;
			s_rule= "시트";
		}

		/// <summary>
		/// 조건부 서식을 평가하는 fu_Conditi의 공통 Divi 생성
		/// </summary>
		/// <param name="_mCrit"></param>
		/// <param name="_divNumbe0"></param>
		/// <param name="_divNumbe1"></param>
		/// <param name="_divConditi"></param>
		public void sDiviConditi( VWorksheet _mCrit, TDivi _divNumbe0, TDivi _divNumbe1, TDivi _divConditi )
		{
			// With a criterion, its own conditional analysis is passed to cook_flesh, so the
			// criterion must have run sDiviConditi first or that analysis is still null.
			VFleshBloc rPride_flesh= null;
			if ( _mCrit!=null )
				rPride_flesh= _mCrit.fleshConditi;

// 조건부서식 평가의 깊은 분석
			fleshConditi= new VFleshBloc();
			// The analysis covers only bloc0_vwork, so the block must be assigned before this
			// method is called.
			fleshConditi.s0_block( bloc0_vwork );
			fleshConditi.s0va_block();
			// Only the number-format and conditional-format flags are switched on before eat_flesh
			// reads the sheet, and haQblock is queried for just these two keys below.
			fleshConditi.bita[ (int)xeViscera.numbeForma ]= true;
			fleshConditi.bita[ (int)xeViscera.conditi ]= true;
			fleshConditi.eat_flesh( x_Worksheet );
			fleshConditi.cook_flesh( rPride_flesh );

// 조건부서식 문제와 답
			Smelt chaQ0_conditi= null;
			Smelt chaQ1_conditi= null;
			Smelt chanWhole= null;
			{
				// Up to two number-format results are taken in order: index 0 feeds _divNumbe0 and
				// index 1 feeds _divNumbe1. With a Count of 1 only chaQ0_conditi is set; with no
				// results or a missing entry, both nodes keep their earlier values.
				Qsmelt rha_q= (Qsmelt)fleshConditi.haQblock[ xeViscera.numbeForma ];
				if ( rha_q!=null )
				{
					int nc_q= rha_q.Count;
					if ( 0<nc_q )
						chaQ0_conditi= (Smelt)rha_q[ 0 ];
					if ( 1<nc_q )
						chaQ1_conditi= (Smelt)rha_q[ 1 ];
				}
				// Only the first conditional-format result is used, and any later entries are
				// ignored.
				Qsmelt rswh_q= (Qsmelt)fleshConditi.haQblock[ xeViscera.conditi ];
				if ( rswh_q!=null && 0<rswh_q.Count )
					chanWhole= (Smelt)rswh_q[ 0 ];
			}
			// Expected text is written only when no criterion is given; with a criterion, the
			// existing oDest_divi is kept and only ko_divi is refreshed below.
			if ( _mCrit==null )
			{
				if ( chanWhole!=null )
					_divConditi.oDest_divi= chanWhole.ToString();
				if ( chaQ0_conditi!=null )
					_divNumbe0.oDest_divi= chaQ0_conditi.ToString();
				if ( chaQ1_conditi!=null )
					_divNumbe1.oDest_divi= chaQ1_conditi.ToString();
			}
			if ( chaQ0_conditi!=null )
				_divNumbe0.ko_divi= chaQ0_conditi.caValu;
			if ( chaQ1_conditi!=null )
				_divNumbe1.ko_divi= chaQ1_conditi.caValu;
			// The conditional node takes the value of the result's cell and is left unchanged when
			// that result has no cell.
			if ( chanWhole!=null && chanWhole.cell!=null )
				_divConditi.ko_divi= chanWhole.cell.ca_cell;
		}

		/// <summary>
		/// VWorksheet 자식 클래스들의 공통 뿌리 virtual eat_vshe
		/// </summary>
		/// <param name="_ws"></param>
		/// <param name="mCrit"></param>
		public virtual void eatRome_vshe( Microsoft.Office.Interop.Excel._Worksheet _ws, VWorksheet _mCrit )
		{
			((VLand)VLand.land).caNameSheet.yAdd_carray( "main" );
			// Kept so that sDiviConditi, called later in this method, reads the same sheet.
			x_Worksheet= _ws;
			Microsoft.Office.Interop.Excel.Range rwhole_arange;
			TDivi diviCounsel, divi0, divi1;

// 답안이 있는 스킬 모음
			TDivi divi_subject= VLand.bob.ggDivi( 0, "데이터 입력과 수식 작성하기" );
			// The sheet name becomes the subject's target text only when none is set yet.
			if ( divi_subject.sDest_divi==null )
				divi_subject.ksDest_divi= _ws.Name;

// 단위 입력 및 셀 정렬
			divi0= divi_subject.prow( "단위 입력 및 셀 정렬" );
// 자동평가불가
			divi1= divi0.prow( "F3, G3, H3, H2" );
			divi1.knQuota= 3;
			divi1.nScript= 1;
			rwhole_arange= _ws.Range[ "F3" ];
			// The four cells are joined with '~' in the order F3, G3, H3, H2, so text values a, b,
			// c and d become "a~b~c~d".
			string sHkang1= tatf.gsObject( rwhole_arange.Value2 )+ '~';
			rwhole_arange= _ws.Range[ "G3" ];
			sHkang1+= tatf.gsObject( rwhole_arange.Value2 )+ '~';
			rwhole_arange= _ws.Range[ "H3" ];
			sHkang1+= tatf.gsObject( rwhole_arange.Value2 )+ '~';
			rwhole_arange= _ws.Range[ "H2" ];
			sHkang1+= tatf.gsObject( rwhole_arange.Value2 );
			divi1.ko_divi= sHkang1;

			divi1= divi0.ggmDaug( 1, "셀 맞춤" );
			divi1.knQuota= 2;
			// rwhole_arange still points at H2, the last cell read above, so the alignment stored
			// here is that of H2 alone.
			divi1.ko_divi= Qa.gsEnumHoriAlign( rwhole_arange );

// 셀 병합
			ZMerge rmerge_mCrit= null;
			if ( _mCrit!=null )
				rmerge_mCrit= _mCrit.zmerge;
			// Merges are read starting at A1; with a criterion, the criterion's merge reader is
			// passed along as the third argument.
			zmerge.eat_merge( _ws, "A1", rmerge_mCrit );

// 함수 1
			diviCounsel= divi_subject.ggmDaug( 2, "함수1" );
			diviCounsel.knQuota= 20;
			rwhole_arange= _ws.Range[ "F4","F19" ];
			string sxFormu= null, sxResult= null;
			// gsMatrixFormula fills sxFormu and sxResult by ref for the 16-row column. The same
			// two variables are passed again for G and H, so each later call receives the previous
			// column's strings.
			Qa.gsMatrixFormula( ref sxFormu, ref sxResult, rwhole_arange );
			diviCounsel.setAnswer( sxFormu, sxResult );

// 함수 2
			diviCounsel= divi_subject.ggmDaug( 3, "함수2" );
			diviCounsel.knQuota= 40;
			rwhole_arange= _ws.Range[ "G4","G19" ];
			Qa.gsMatrixFormula( ref sxFormu, ref sxResult, rwhole_arange );
			diviCounsel.setAnswer( sxFormu, sxResult );

// 함수 3
			diviCounsel= divi_subject.ggmDaug( 4, "함수3" );
			diviCounsel.knQuota= 30;
			rwhole_arange= _ws.Range[ "H4","H19" ];
			Qa.gsMatrixFormula( ref sxFormu, ref sxResult, rwhole_arange );
			diviCounsel.setAnswer( sxFormu, sxResult );

// 표 서식
			VLand.bob.ggDivi( 1, "서식 지정하기" );	// 부모 상를 타고 자동 전파

// 표 글꼴 글자 크기
			diviCounsel= VLand.bob.ggDivi( 1, 0, "표 내부 글꼴 및 글꼴 크기 지정" );
			diviCounsel.knQuota= 2;
			divi0= VLand.bob.ggDivi( 1, 0, 0, "글자체" );
			rwhole_arange= _ws.Range[ "A3","H19" ];
			// One font name and one size are read for A3:H19 taken as a whole range.
			divi0.ko_divi= UFont.gsFontName( rwhole_arange.Font );
			divi0= VLand.bob.ggDivi( 1, 0, 1, "글자크기" );
			divi0.ko_divi= UFont.goFontSize( rwhole_arange.Font );
// 셀 정렬
			diviCounsel= VLand.bob.ggDivi( 1, 1, "셀 정렬" );
			diviCounsel.knQuota= 3;
			// Each alignment check stores its range as "first,last" text in ksDest_divi and reads
			// it back through sDest_divi, so editing that text changes the cells checked; "A3,A19"
			// splits into A3 and A19.
			divi0= diviCounsel.ggmDaug( 0, null );
			divi0.ksDest_divi= "A3,A19";

			string[] pDiviWord1;
			{
				string sa1_diviWord= divi0.sDest_divi;
				pDiviWord1= sa1_diviWord.Split( new char[]{','} );
			}
			// A failure while building the range or reading the alignment leaves ko_divi unset,
			// and execution moves on to the next check. A target text without a comma fails at
			// pDiviWord1[1] and is handled the same way.
			try
			{
				rwhole_arange= _ws.Range[ pDiviWord1[0], pDiviWord1[1] ];
				divi0.ko_divi= Qa.gsEnumHoriAlign( rwhole_arange );
			}
// 의심 미개 catch
			catch
			{
			}
			divi0= diviCounsel.ggmDaug( 1, null );
			divi0.ksDest_divi= "B3,H3";
			{
				string sa1_diviWord= divi0.sDest_divi;
				pDiviWord1= sa1_diviWord.Split( new char[]{','} );
			}
			try
			{
				rwhole_arange= _ws.Range[ pDiviWord1[0], pDiviWord1[1] ];
				divi0.ko_divi= Qa.gsEnumHoriAlign( rwhole_arange );
			}
// 의심 미개 catch
			catch
			{
			}
			divi0= diviCounsel.ggmDaug( 2, null );
			divi0.ksDest_divi= "H4,H19";
			{
				string sa1_diviWord= divi0.sDest_divi;
				pDiviWord1= sa1_diviWord.Split( new char[]{','} );
			}
			try
			{
				rwhole_arange= _ws.Range[ pDiviWord1[0], pDiviWord1[1] ];
				divi0.ko_divi= Qa.gsEnumHoriAlign( rwhole_arange );
			}
// 의심 미개 catch
			catch
			{
			}

// 열 너비
			diviCounsel= VLand.bob.ggDivi( 1, 2, "열 너비 지정" );
			diviCounsel.knQuota= 2;
			divi0= VLand.bob.ggDivi( 1, 2, 0, "A" );
			divi0.ko_divi= Qa.gsWidthCol( "A", _ws );
			// This node is given an empty label, and its column text "BH" is stored in ksDest_divi
			// and read back for gsWidthCol.
			divi0= VLand.bob.ggDivi( 1, 2, 1, "" );
			divi0.ksDest_divi= "BH";
			divi0.ko_divi= Qa.gsWidthCol( divi0.sDest_divi, _ws );

// 제목 행 글자 강조
			diviCounsel= VLand.bob.ggDivi( 1, 3, "제목 글꼴 스타일 지정" );
			diviCounsel.knQuota= 3;
			rwhole_arange= _ws.Range[ "A3","H3" ];
			// The font effects of header row A3:H3 are stored on the parent node itself rather
			// than on child nodes.
			diviCounsel.ko_divi= UFont.gcaFontEffec( rwhole_arange.Font );

// 답에 포함되지 않고 표시 형식만 평가
// 표시 형식
			diviCounsel= VLand.bob.ggDivi( 1, 4, "표시형식 지정" );
			diviCounsel.knQuota= 6;
			// These two display-format nodes get their values from sDiviConditi below, not here.
			TDivi divi_conditi0= VLand.bob.ggDivi( 1, 4, 0, "사용자 정의 표시형식" );
			TDivi divi_conditi1= VLand.bob.ggDivi( 1, 4, 1, "숫자 표시형식" );

			// Without a criterion, the table block is located from seed cell B5; with one, the
			// criterion's block is reused so both sheets are checked over the same cells. This
			// must come before sDiviConditi and the border checks.
			if ( _mCrit==null )
				bloc0_vwork= Qa.gBlockFrSeed( "B5", _ws );
			else
				bloc0_vwork= _mCrit.bloc0_vwork;

// 조건부 서식
			TDivi divi_conditi= VLand.bob.ggDivi( 1, 5, "조건부 서식 지정" );
			divi_conditi.knQuota= 3;
			sDiviConditi( _mCrit, divi_conditi0, divi_conditi1, divi_conditi );

// 표 테두리선
			rwhole_arange= _ws.Range[ bloc0_vwork.posiLeto.s_Posi, bloc0_vwork.posiRibo.s_Posi ];
			diviCounsel= VLand.bob.ggDivi( 1, 6, "표 테두리선 작성" );
			diviCounsel.knQuota= 9;
			divi0= VLand.bob.ggDivi( 1, 6, 0, "윤곽선" );
			// The outline is read through the block for all four outer edges, while the inner
			// vertical lines are read from the range's Borders.
			divi0.ko_divi= bloc0_vwork.gcaBorder
				(
				_ws,
				Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop,
				Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom,
				Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft,
				Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight
				);
			divi0= VLand.bob.ggDivi( 1, 6, 1, "세로선" );
			divi0.ko_divi= Qa.gcarBorder
				(
				rwhole_arange.Borders,
				Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideVertical
				);
			// The header underline is checked on A3:G3, one column narrower than the A3:H3 used
			// for the font effects.
			WBlock mBloc_tit= new WBlock();
			mBloc_tit.s0_block( "A3", "G3" );
			divi0= VLand.bob.ggDivi( 1, 6, 2, "아래선" );
			divi0.ko_divi= mBloc_tit.gcaBorder
				(
				_ws,
				Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom
				);

// 차트 작성과 데이터베이스 기능 사용하기
			VLand.bob.ggDivi( 2, "차트 작성과 데이터베이스 기능 사용하기" );	// 부모 상를 타고 자동 전파

// 데이터 추출
			VLand.bob.ggDivi( 2, 0, "자료 추출" );	// 부모 상를 타고 자동 전파
// 자동 필터로 추출
			diviCounsel= VLand.bob.ggDivi( 2, 0, 0, "자동필터 추출" );
			diviCounsel.knQuota= 12;
			// Reads the filter state of the whole sheet, not of a single range.
			diviCounsel.ko_divi= Qa.gCarAutoFilter( _ws.AutoFilter );
// 복사/붙여넣기로 추출
			diviCounsel= VLand.bob.ggDivi( 2, 0, 1, "복사/붙이기" );
			diviCounsel.knQuota= 8;
			// Copied data is located from seed cell A23; when no block is found, ko_divi is left
			// unset.
			WBlock rPride= Qa.gBlockFrSeed( "A23", _ws );
			if ( rPride!=null )
				diviCounsel.ko_divi= rPride.ToString();
		}		// virtual eatRome_vshe


		/// <summary>
		/// VWorksheet 자식 클래스들의 공통 leader
		/// </summary>
		/// <param name="_ws"></param>
		/// <param name="mCrit"></param>
		public void eatLeader_vshe( Microsoft.Office.Interop.Excel._Worksheet _ws, VWorksheet _mCrit )
		{
			// Assigned first because sDiviConditi, called later in this method, reads this sheet.
			x_Worksheet= _ws;
			TDivi divi0;
			TDivi divi_subject= null;
			Microsoft.Office.Interop.Excel.Range rwhole_arange= null;

// 정보 검색
			ZSearch mSearch0, mSearch1;
			// Each search pairs answer text from column A with a URL from column B: row 1 feeds
			// mSearch0 and row 2 feeds mSearch1.
			mSearch0= new ZSearch();
			mSearch1= new ZSearch();
			rwhole_arange= _ws.Range[ "A1" ];
			mSearch0.sAnswer_search= tatf.gsObject( rwhole_arange.Value2 );
			rwhole_arange= _ws.Range[ "A2" ];
			mSearch1.sAnswer_search= tatf.gsObject( rwhole_arange.Value2 );
			rwhole_arange= _ws.Range[ "B1" ];
			mSearch0.eatUrl_search( tatf.gsObject( rwhole_arange.Value2 ) );
			rwhole_arange= _ws.Range[ "B2" ];
			mSearch1.eatUrl_search( tatf.gsObject( rwhole_arange.Value2 ) );

			// Both search subjects are collected here so that the special case below can handle
			// them together.
			ArrayList caSubject= new ArrayList();

// 정보 검색
			divi_subject= VLand.bob.ggDivi( 0, 0, "정보검색1" );
			divi_subject.x9Abno= TDivi.xe9Abnor.urlGourd;
			caSubject.Add(divi_subject);
			divi0= VLand.bob.ggDivi( 0, 0, 0, "답" );
			divi0.eAbnor= TDivi.eAbnorma.text;
			divi0.knQuota= 30;
			divi0.ko_divi= mSearch0.sAnswer_search;
			divi0= VLand.bob.ggDivi( 0, 0, 1, "URL" );
			divi0.knQuota= 15;
			divi0.setAnswer( mSearch0.sUrl_search, mSearch0.sAnswer_search );
			divi0= VLand.bob.ggDivi( 0, 0, 2, "이미지 삽입" );
			// The image-insertion node gets a quota but no value read from the sheet.
			divi0.knQuota= 15;
// 정보 검색2
			divi_subject= VLand.bob.ggDivi( 0, 1, "정보검색2" );
			divi_subject.x9Abno= TDivi.xe9Abnor.urlGourd;
			caSubject.Add(divi_subject);
			divi0= VLand.bob.ggDivi( 0, 1, 0, "답" );
			divi0.eAbnor= TDivi.eAbnorma.text;
			divi0.knQuota= 30;
			divi0.ko_divi= mSearch1.sAnswer_search;
			divi0= VLand.bob.ggDivi( 0, 1, 1, "URL" );
			divi0.knQuota= 15;
			divi0.setAnswer( mSearch1.sUrl_search, mSearch1.sAnswer_search );
			divi0= VLand.bob.ggDivi( 0, 1, 2, "이미지 삽입" );
			divi0.knQuota= 15;

// 정보 검색 특례
			if ( VLand.bob.kb_eatStud_root )
				TDivi.vFecundate1( caSubject );

// 데이터 입력
			if ( _mCrit==null )
				bloc0_vwork= Qa.gBlockFrSeed( "C20", _ws );
			else
				bloc0_vwork= _mCrit.bloc0_vwork;

			VLand.bob.ggDivi( 1, "과제1" );
			divi0= VLand.bob.ggDivi( 1, 0, "과제1-1, 자료입력" );
			divi0.eAbnor= TDivi.eAbnorma.text;
			divi0.knQuota= 6;
			// The data-entry value is read only when a block was found; otherwise ko_divi stays
			// unset.
			if ( bloc0_vwork!=null )
				divi0.ko_divi= Qa.gsValueBloc( bloc0_vwork, _ws, false );

			VLand.bob.ggDivi( 1, 1, "과제1-2, 표안 제목행" );
			VLand.bob.ggDivi( 1, 1, 0, "내용입력" );
			// Gdivi addresses a node by path alone, with no label. These three leaves take the raw
			// Value2 objects of F17, G17 and G16.
			divi0= VLand.bob.Gdivi( 1, 1, 0, 0 );
			divi0.eAbnor= TDivi.eAbnorma.text;
			divi0.ksDest_divi= "F17";
			divi0.knQuota= 4;
			rwhole_arange= _ws.Range[ divi0.sDest_divi ];
			divi0.ko_divi= rwhole_arange.Value2;

			divi0= VLand.bob.Gdivi( 1, 1, 0, 1 );
			divi0.eAbnor= TDivi.eAbnorma.text;
			divi0.ksDest_divi= "G17";
			divi0.knQuota= 4;
			rwhole_arange= _ws.Range[ divi0.sDest_divi ];
			divi0.ko_divi= rwhole_arange.Value2;

			divi0= VLand.bob.Gdivi( 1, 1, 0, 2 );
			divi0.eAbnor= TDivi.eAbnorma.text;
			divi0.ksDest_divi= "G16";
			divi0.knQuota= 4;
			rwhole_arange= _ws.Range[ divi0.sDest_divi ];
			divi0.ko_divi= rwhole_arange.Value2;

			divi0= VLand.bob.ggDivi( 1, 1, 1, "셀맞춤" );
			divi0.knQuota= 4;
			// rwhole_arange still points at G16, the last cell read, so the stored alignment is
			// that of G16.
			divi0.ko_divi= Qa.gsEnumHoriAlign( rwhole_arange );

			VLand.bob.ggDivi( 1, 2, "과제1-3" );
			divi0= VLand.bob.ggDivi( 1, 2, 0, "표 제목 입력" );
// 가급적 컴 대입 불가
			divi0.ksDest_divi= "A15";
			divi0.knQuota= 4;
			divi0.nScript= 1;
			// A15 stays in rwhole_arange for the merge, alignment and all three font checks that
			// follow.
			rwhole_arange= _ws.Range[ divi0.sDest_divi ];
			divi0.ko_divi= rwhole_arange.Value2;
			VLand.bob.ggDivi( 1, 2, 1, "병합, 셀 맞춤" ).knQuota= 4;
			divi0= VLand.bob.ggDivi( 1, 2, 1, 0, "병합" );
			divi0.ko_divi= Qa.gBlocMerge( rwhole_arange );

			divi0= VLand.bob.ggDivi( 1, 2, 1, 1, "셀 맞춤" );
			divi0.ko_divi= Qa.gsEnumHoriAlign( rwhole_arange );

// 글자서식
			VLand.bob.ggDivi( 1, 2, 2, "글자서식" );
			divi0= VLand.bob.ggDivi( 1, 2, 2, 0, "글자체" );
			divi0.knQuota= 4;
			divi0.ko_divi= UFont.gsFontName( rwhole_arange.Font );

			divi0= VLand.bob.ggDivi( 1, 2, 2, 1, "글자크기" );
			divi0.knQuota= 4;
			divi0.ko_divi= UFont.goFontSize( rwhole_arange.Font );

			divi0= VLand.bob.ggDivi( 1, 2, 2, 2, "글자유형" );
			divi0.knQuota= 4;
			divi0.ko_divi= UFont.gcaFontEffec( rwhole_arange.Font );

			divi0= VLand.bob.ggDivi( 1, 3, "과제1-4, 시트명 입력" );
// 답 작성 불가
			divi0.nScript= 1;
			divi0.knQuota= 4;
			divi0.ko_divi= _ws.Name;

// 함수
			divi0= VLand.bob.ggDivi( 1, 4, "과제1-5, 함수" );
			divi0.ksDest_divi= "F18,F33";
			divi0.knQuota= 32;
			// "F18,F33" splits into the two corners of the 16-row formula column; the G column
			// below follows the same pattern.
			string[] pDiviWord1= divi0.sDest_divi.Split( new char[]{','} );
			string sxFormu= null, sxResult= null;

			try
			{
				rwhole_arange= _ws.Range[ pDiviWord1[ 0 ],pDiviWord1[ 1 ] ];
				Qa.gsMatrixFormula( ref sxFormu, ref sxResult, rwhole_arange );
				divi0.setAnswer( sxFormu, sxResult );
			}
// 의심 미개 catch
			catch
			{
			}

			divi0= VLand.bob.ggDivi( 1, 5, "과제1-6, 함수" );
			divi0.ksDest_divi= "G18,G33";
			divi0.knQuota= 32;
			pDiviWord1= divi0.sDest_divi.Split( new char[]{','} );

			try
			{
				rwhole_arange= _ws.Range[ pDiviWord1[ 0 ],pDiviWord1[ 1 ] ];
				Qa.gsMatrixFormula( ref sxFormu, ref sxResult, rwhole_arange );
				divi0.setAnswer( sxFormu, sxResult );
			}
// 의심 미개 catch
			catch
			{
			}

// 표 서식
			VLand.bob.ggDivi( 2, "과제2" );
// 표 서식
			VLand.bob.ggDivi( 2, 0, "과제2-1, 표 전체 글자서식" );	// 부모 상를 타고 자동 전파
// 표 글꼴 글자 크기
			divi0= VLand.bob.ggDivi( 2, 0, 0, "글자체" );
// 의심 미개 if
			if ( bloc0_vwork!=null )
			{
				// With no block, both font checks are skipped: node 2-0-1 is not created and node
				// 2-0-0 gets no quota.
				rwhole_arange= _ws.Range[ bloc0_vwork.posiLeto.s_Posi, bloc0_vwork.posiRibo.s_Posi ];
				divi0.knQuota= 4;
				divi0.ko_divi= UFont.gsFontName( rwhole_arange.Font );
				divi0= VLand.bob.ggDivi( 2, 0, 1, "글자크기" );
				divi0.knQuota= 4;
				divi0.ko_divi= UFont.goFontSize( rwhole_arange.Font );
			}

			VLand.bob.ggDivi( 2, 1, "과제2-2, 표 내부 셀서식-맞춤" ).knQuota= 12;
			// The three alignment leaves follow the "first,last" pattern, each inside its own try
			// block.
			divi0= VLand.bob.Gdivi( 2, 1, 0 );
			divi0.ksDest_divi= "A17,A33";
			pDiviWord1= divi0.sDest_divi.Split( new char[]{','} );
			try
			{
				rwhole_arange= _ws.Range[ pDiviWord1[ 0 ],pDiviWord1[ 1 ] ];
				divi0.ko_divi= Qa.gsEnumHoriAlign( rwhole_arange );
			}
// 의심 미개 catch
			catch
			{
			}
			divi0= VLand.bob.Gdivi( 2, 1, 1 );
			divi0.ksDest_divi= "B17,G17";
			pDiviWord1= divi0.sDest_divi.Split( new char[]{','} );
			try
			{
				rwhole_arange= _ws.Range[ pDiviWord1[ 0 ],pDiviWord1[ 1 ] ];
				divi0.ko_divi= Qa.gsEnumHoriAlign( rwhole_arange );
			}
// 의심 미개 catch
			catch
			{
			}
			divi0= VLand.bob.Gdivi( 2, 1, 2 );
			divi0.ksDest_divi= "F18,F33";
			pDiviWord1= divi0.sDest_divi.Split( new char[]{','} );
			try
			{
				rwhole_arange= _ws.Range[ pDiviWord1[ 0 ],pDiviWord1[ 1 ] ];
				divi0.ko_divi= Qa.gsEnumHoriAlign( rwhole_arange );
			}
// 의심 미개 catch
			catch
			{
			}
// 열 너비
			VLand.bob.ggDivi( 2, 2, "과제2-3, 표 내부 셀서식-열 너비" ).knQuota= 8;
			divi0= VLand.bob.ggDivi( 2, 2, 0, "A" );
			divi0.ko_divi= Qa.gsWidthCol( "A", _ws );	// 앞단과 다름
			divi0= VLand.bob.ggDivi( 2, 2, 1, "BE" );
			// Width is read for columns B through E here, whereas the other layout reads B through
			// H.
			divi0.ko_divi= Qa.gsWidthCol( "BE", _ws );
// 제목 행 글자 강조
			divi0= VLand.bob.ggDivi( 2, 3, "과제2-4, 표안 제목행 글자유형" );
			divi0.ksDest_divi= "A17,G17";
			divi0.knQuota= 8;
			pDiviWord1= divi0.sDest_divi.Split( new char[]{','} );
			try
			{
				rwhole_arange= _ws.Range[ pDiviWord1[ 0 ],pDiviWord1[ 1 ] ];
				divi0.ko_divi= UFont.gcaFontEffec( rwhole_arange.Font );
			}
// 의심 미개 catch
			catch
			{
			}
// 표시 형식
			VLand.bob.ggDivi( 2, 4, "과제2-5, 셀서식-표시형식" ).knQuota= 12;
			TDivi divi_conditi0 = VLand.bob.ggDivi( 2, 4, 0, "사용자 정의 표시형식" );
			TDivi divi_conditi1 = VLand.bob.ggDivi( 2, 4, 1, "숫자 표시형식" );
// 조건부 서식
			TDivi divi_conditi= VLand.bob.ggDivi( 2, 5, "과제2-6, 조건부 서식" );
			divi_conditi.knQuota= 8;
			// As in eatRome_vshe, the two display-format nodes and the conditional node are filled
			// only after bloc0_vwork has been assigned above.
			sDiviConditi( _mCrit, divi_conditi0, divi_conditi1, divi_conditi );

// 표 테두리선
			VLand.bob.ggDivi( 2, 6, "과제2-7, 표 테두리선" ).knQuota= 16;
// 의심 미개 if
			if ( bloc0_vwork!=null )
			{
				// The outline and inner vertical lines are read only when a block was found; the
				// underline check below runs either way.
				rwhole_arange= _ws.Range[ bloc0_vwork.posiLeto.s_Posi, bloc0_vwork.posiRibo.s_Posi ];
				divi0= VLand.bob.ggDivi( 2, 6, 0, "윤곽선" );
				divi0.ko_divi= Qa.gcarBorder
					(
					rwhole_arange.Borders,
					Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop,
					Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom,
					Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft,
					Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight
					);
				divi0= VLand.bob.ggDivi( 2, 6, 1, "세로선" );
				divi0.ko_divi= Qa.gcarBorder
					(
					rwhole_arange.Borders,
					Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideVertical
					);
			}
			divi0= VLand.bob.ggDivi( 2, 6, 2, "아래선" );
			// The underline is checked on the header row A17:G17.
			divi0.ksDest_divi= "A17,G17";
			pDiviWord1= divi0.sDest_divi.Split( new char[]{','} );
			try
			{
				rwhole_arange= _ws.Range[ pDiviWord1[ 0 ],pDiviWord1[ 1 ] ];
				divi0.ko_divi= Qa.gcarBorder
					(
					rwhole_arange.Borders,
					Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom
					);
			}
// 의심 미개 catch
			catch
			{
			}

// 차트 작성과 데이터베이스 기능 사용하기
			VLand.bob.ggDivi( 3, "과제3" );	// 부모 상를 타고 자동 전파

// 데이터 추출
			VLand.bob.ggDivi( 3, 0, "과제3-1" );	// 부모 상를 타고 자동 전파
// 자동 필터로 추출
			divi0= VLand.bob.ggDivi( 3, 0, 0, "자동필터 추출" );
			divi0.knQuota= 6;
			divi0.ko_divi= Qa.gCarAutoFilter( _ws.AutoFilter );
// 복사/붙여넣기로 추출
			divi0= VLand.bob.ggDivi( 3, 0, 1, "복사/붙이기" );
			divi0.knQuota= 8;
			// Copied data is located from seed cell A37; with no block found, the node keeps no
			// value.
			WBlock rPride= Qa.gBlockFrSeed( "A37", _ws );
			if ( rPride!=null )
				divi0.ko_divi= rPride.ToString();
		}		// eatLeader_vshe
	}		// VWorksheet
}		// namespace EF.Exce
