/*
 * Collects every worksheet shape that has a macro action. For each one it records the shape type,
 * the macro name, the location and the size, plus the ZFigur text data. All of these go into
 * parallel lists.
 */
using System;

using Core = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce
{
	[Serializable]
	public class ZMacro: ZFigur {
		public CArray caType_macro	= new CArray();
		public CArray caOnAction	= new CArray();	//OnAction 을 가진 본
		public CArray caLocation	= new CArray();
		public CArray caSize_macro	= new CArray();	//몸집
		public ZMacro() {
			caType_macro.kb_sort_carr = true;
			caOnAction.kb_sort_carr   = true;
			caLocation.kb_proliferate = true;
			caSize_macro.kb_proliferate = true;
		}
		public bool eat_macro(Excel._Worksheet _ws) {
			bool bMac = false;
			// Every shape is visited with no early exit, so all macro shapes are recorded; the
			// result is true if at least one had an action.
			foreach (Excel.Shape sha in _ws.Shapes) {
				if ( eatt_macro( sha ) )
					bMac = true;
			}
			return bMac;
		}
		public virtual bool eatt_macro(Excel.Shape sha) {
			string sOn = sha.OnAction;
			// An empty action records nothing for this shape.
			if (sOn.Length <1) return false;
			// For example, "Book1!Macro1" keeps only "Macro1".
			int nIdx   = sOn.LastIndexOf('!');			//인덱스=> 시트번호 삭제
			// An action with no '!' is the macro name itself.
			if (nIdx >= 0)
				sOn	   = sOn.Substring( nIdx+1 );		//매크로명
			// Alignment is overwritten on each call, so the last macro shape's alignment remains.
			eat_zfigur(sha);
			caType_macro.yAdd_carray( Qa.gsTypeShape(sha) );
			caOnAction.yAdd_carray(  sOn );
			caLocation.yAdd_carray(  Qa.gBlockShape(sha) );
			caSize_macro.yAdd_carray(Qa.gSizeShape(sha) );
			return true;
		}
	}
}
