/*
 * Collects Excel scenario data into lists of changing-cell blocks, scenario names, value rows and
 * result cells, either from an Interop Scenarios collection or by scanning a worksheet summary
 * table. rinDi_scena then hands those lists to labelled rows of a TDivi. gsScenario instead
 * returns a text dump with one block per scenario. karma relies on the sheet layout: a title cell
 * starting with "시나리오" within the first five rows and columns, then "변경" and "결과" headings below
 * it in the same column, no lower than row 20.
 */
using System;

namespace WELTERIX.Exce
{
	[Serializable]
	public class VScenario
	{
		/// <summary>
		/// eat_scena appends to three of these lists in step, one entry per scenario, and never
		/// fills caResultCell; only karma fills caResultCell.
		/// </summary>
		public CArray caResultCell	= new CArray(  );
		public CArray caChangingCells	= new CArray(  );
		public CArray caName_scena	= new CArray(  );
		public CArray caValu_scena	= new CArray(  );

		/// <summary>
		/// An empty collection gives an empty string, and each scenario block ends with a newline.
		/// </summary>
		public static string gsScenario( Microsoft.Office.Interop.Excel.Scenarios _scs )
		{
			string soRet = "";
			foreach ( Microsoft.Office.Interop.Excel.Scenario ls in _scs )
			{
				// 시나리오 구성 셀
				soRet += "변경 셀: " + WBlock.gsRangBlock( ls.ChangingCells );
				// 시나리오 설명
				soRet += "\n이름: " + ls.Name;
				// 값들은 배열로 옴
				object loValu = ls[Type.Missing];
				soRet += "\n값: " + Qa.gsMatrix1( loValu );	
				soRet += "\n";
			}

			return soRet;
		}

		public void eat_scena( Microsoft.Office.Interop.Excel.Scenarios _scs )
		{
			// Entries are appended, not replaced, so calling this twice adds every scenario again.
			foreach ( Microsoft.Office.Interop.Excel.Scenario ls in _scs )
			{
				// 변경 셀
				caChangingCells.yAdd_carray( WBlock.gsRangBlock( ls.ChangingCells ) );

				// 시나리오 설명
				caName_scena.yAdd_carray( ls.Name );

				// 값들은 배열로 옴
				object loValu = ls[Type.Missing];
				caValu_scena.yAdd_carray( Qa.gsMatrix1( loValu ) );
			}
		}

		public void karma( Microsoft.Office.Interop.Excel._Worksheet _ws )
		{
			int lnRow, lnCol;
			WPosi le = new WPosi();
			bool lbFind = false;

			// 5행 5열 안에서 시나리오 표의 시작을 찾는다
			for( lnRow = 1; lnRow <= 5; lnRow++ )
			{
				le.m_nRow	= lnRow;
		
				for( lnCol = 1; lnCol <= 5; lnCol++ )
				{
					le.m_nCol	= lnCol;
					le.s0_Posi( );
					// s0_Posi is called after each change to m_nRow or m_nCol and before s_Posi is
					// read.
					Microsoft.Office.Interop.Excel.Range lsC = _ws.Range[le.s_Posi ];
					string lsValu =  Qaa.gString( lsC.Value2 );

					if ( lsValu != null && lsValu.StartsWith( "시나리오" ) )
					{
						lbFind = true;
						break;
					}
				}
				if ( lbFind )
					break;
			}
			// If no title is found, the method returns before any list is changed.
			if ( !lbFind )
				return;

			// 20행까지 변경 셀 제목을 찾는다
			int lnTitl = lnRow;
			lbFind = false;
			// The search starts at the title row itself and stays in the title's column, checking
			// rows up to and including 20.
			for( ; lnRow <= 20; lnRow++ )
			{
				le.m_nRow = lnRow;
				le.s0_Posi( );
				Microsoft.Office.Interop.Excel.Range lsC = _ws.Range[le.s_Posi ];
				string lsValu =  Qaa.gString( lsC.Value2 );

				if ( lsValu != null && lsValu.StartsWith( "변경" ) )
				{
					lbFind = true;
					break;
				}
			}
			if ( !lbFind )
				return;
			int lnColuName = lnRow;

			// 20행까지 결과 셀 제목을 찾는다
			lbFind = false;
			for( ; lnRow <= 20; lnRow++ )
			{
				le.m_nRow = lnRow;
				le.s0_Posi( );
				Microsoft.Office.Interop.Excel.Range lsC = _ws.Range[le.s_Posi ];
				string lsValu =  Qaa.gString( lsC.Value2 );

				if ( lsValu != null && lsValu.StartsWith( "결과" ) )
				{
					lbFind = true;
					break;
				}
			}
			if ( !lbFind )
				return;
			int lnMaxRow = lnRow;


			// Values sit one column to the right of the headings. For a title in column 2, values
			// are in column 3 and scenario names start in column 5.
			le.m_nCol++;

			// 변경 셀 값
			for( lnRow = lnColuName + 1 ; lnRow < lnMaxRow; lnRow++ )
			{
				le.m_nRow	= lnRow;
		
				le.s0_Posi( );
				Microsoft.Office.Interop.Excel.Range lsC = _ws.Range[le.s_Posi ];
				string lsValu =  Qaa.gString( lsC.Value2 );

				// Empty cells are skipped, so this list can hold fewer entries than there are rows
				// between the two headings.
				if ( lsValu != null )
					caChangingCells.Add( lsValu );
			}

			// 결과 셀 값
			le.m_nRow = lnMaxRow + 1;
			// Result cells are read downward from the row below the "결과" heading until the first
			// empty cell.
			for( ;; )
			{
				le.s0_Posi( );
				Microsoft.Office.Interop.Excel.Range lsC = _ws.Range[le.s_Posi ];
				string lsValu =  Qaa.gString( lsC.Value2 );
				if ( lsValu == null )
					break;

				caResultCell.Add( lsValu );
				le.m_nRow++;
			}

			// 시나리오 이름은 두 칸 오른쪽에서 시작
			le.m_nCol += 2;	
			le.m_nRow = lnTitl + 1;
			int lnFix = le.m_nCol;

			for( ;; )
			{
				le.s0_Posi( );
				Microsoft.Office.Interop.Excel.Range lsC = _ws.Range[le.s_Posi ];
				string lsValu =  Qaa.gString( lsC.Value2 );

				if ( lsValu == null )
					break;

				caName_scena.Add( lsValu );
				le.m_nCol++;
			}
			// The column is reset to the first scenario column so that the value loop starts
			// there.
			le.m_nCol = lnFix;

			int lnTitl_5 = caName_scena.Count;
			int lnTitl_8 = caChangingCells.Count;


			// Each scenario column gives one CArray with exactly caChangingCells.Count entries,
			// read downward from the row below "변경". Null values are kept here.
			for( lnCol = 0; lnCol < lnTitl_5; lnCol++ )
			{
				CArray laVal = new CArray();
				le.m_nRow = lnColuName + 1;

				for( lnRow = 0; lnRow < lnTitl_8; lnRow++ )
				{
					le.s0_Posi( );
					Microsoft.Office.Interop.Excel.Range lsC = _ws.Range[le.s_Posi ];
					string lsValu =  Qaa.gString( lsC.Value2 );
				
					laVal.Add( lsValu );
					le.m_nRow++;
				}

				caValu_scena.Add( laVal );
				le.m_nCol++;
			}
		}


		/// <summary>
		/// The rows receive whatever the lists hold at call time, so this method needs eat_scena or
		/// karma to have run first.
		/// </summary>
		public void rinDi_scena( TDivi _di )
		{
			TDivi ldTerm 	= _di.prow( "시나리오 이름" );
			ldTerm.knQuota 	= 6;
			ldTerm.ko_divi	= caName_scena;
				
			TDivi ldName 	= _di.prow( "변경 셀" );
			ldName.knQuota 	= 8;
			ldName.ko_divi = caChangingCells;
				
			TDivi ldColu 	= _di.prow( "결과 셀" );
			ldColu.knQuota 	= 8;
			ldColu.ko_divi	= caResultCell;
			
			TDivi ldEnti 	= _di.prow( "변경 값" );
			ldEnti.knQuota 	= 8;
			ldEnti.ko_divi	= caValu_scena;
		}
	}
}
