/*
 * Adds the font name, size, effect labels and color of a PowerPoint text range to the base class's
 * per-attribute lists, one entry each per call.
 */
using System;

namespace WELTERIX
{
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

	namespace Powe
	{
				
		[Serializable]
		public class UFont: WELTERIX.UFont
		{
			public void eat_font( PowerPoint.TextRange _tera )
			{
				if( _tera == null )
				{
					return;
				}
				
				// Narrowed to one character, so the font values come from that character.
				_tera  =  Qa.gRangePure0( _tera, true );
				PowerPoint.Font _font  =  _tera.Font;

				caName_font.yAdd_carray( _font.Name );
				caSize_font.yAdd_carray( _font.Size );
				caEffe_font.yAdd_carray( Qa.gCarFontEffec( _font, false ) );

				TColor color  =  tatf.gColor(_font.Color.RGB);
				caColo_font.yAdd_carray( color );
			}
		}

	}

}
