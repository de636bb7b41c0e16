/*
 * Static helpers that turn PowerPoint interop objects into plain values: shape kind labels, fill
 * and line lists, font effect lists, and TDivi trees of font name, size and effect. Many text
 * helpers first narrow a range to one character with gRangePure0, so font values come from that
 * character rather than from a range that may be mixed. Property reads that can fail are wrapped
 * in empty catches, which drop the entry or store a fallback label. The Korean strings are the
 * labels kept in results, such as mixed ("혼합"), bold ("진하게") and underline ("밑줄").
 */
using System;
using Mso  = Microsoft.Office.Core;
using System.Windows.Forms;
using System.Drawing;

namespace WELTERIX
{
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
	namespace Powe
	{


		public class Qa
		{
			/// <summary>
			/// Casts the global tat.r_E, so it throws if that object is not a Powe.UEart.
			/// </summary>
			public static Powe.UEart eart
			{
				get
				{
					return (Powe.UEart) tat.r_E;
				}
			}

			
			/// <summary>
			/// Autoshapes are named by their autoshape type, placeholders by their placeholder
			/// type, and all other shapes by the general shape type.
			/// </summary>
			public static string gsTypeShape( PowerPoint.Shape _sh )
			{
				Mso.MsoShapeType xType  =  _sh.Type;
				if( xType == Mso.MsoShapeType.msoAutoShape )
				{
					return tatf.gsAutoShape( _sh.AutoShapeType );
				}
				else if( xType == Mso.MsoShapeType.msoPlaceholder )
				{
					return tatf.gsEnum( _sh.PlaceholderFormat.Type );
				}

				return tatf.gsEnum( xType );
			}


			/// <summary>
			/// Lines and mixed autoshapes get the line label "선 모양", and text boxes and rectangles
			/// that hold text get the text box label "글상자". Any other shape falls back to
			/// gsTypeShape. Lurid.drink checks for this line label.
			/// </summary>
			public static string gsAutoType( PowerPoint.Shape _sh )
			{
				Mso.MsoShapeType xType  =  _sh.Type;
				// Read before the type is checked, so it is read for every shape, not only for
				// autoshapes.
				Mso.MsoAutoShapeType xAuto  =  _sh.AutoShapeType;

				bool kbet  =  false;
				bool kbLine  =  false;

				if( xType == Mso.MsoShapeType.msoAutoShape )
				{
					if( xAuto == Mso.MsoAutoShapeType.msoShapeRectangle )
					{
						if( _sh.TextFrame.HasText == Mso.MsoTriState.msoTrue )
						{
							kbet  =  true;
						}
					}
					else if( xAuto == Mso.MsoAutoShapeType.msoShapeMixed )
					{
						kbLine  =  true;
					}
				}
				else if( xType == Mso.MsoShapeType.msoTextBox )
				{
					kbet  =  true;
				}
				else if( xType == Mso.MsoShapeType.msoLine )
				{
					kbLine  =  true;
				}

				if( kbLine )
				{
					return  "선 모양";
				}
				else if( kbet )
				{
					return  "글상자";
				}
				return  gsTypeShape( _sh );
			}




			/// <summary>
			/// Gives "masterText" for body placeholders and for object placeholders with text.
			/// Gives "pictu" for object placeholders without text, for other placeholders whose
			/// name starts with "Picture", and for picture shapes. Gives null otherwise.
			/// </summary>
			public static string gsKindShape( PowerPoint.Shape sh )
			{
				int nType  =  0;
				Microsoft.Office.Core.MsoShapeType xType  =  sh.Type;
				if( xType == Mso.MsoShapeType.msoPlaceholder )
				{
					PowerPoint.PpPlaceholderType pla  =  sh.PlaceholderFormat.Type;
					if( pla == PowerPoint.PpPlaceholderType.ppPlaceholderBody )
					{
						nType  =  1;
					}
					else if( pla == PowerPoint.PpPlaceholderType.ppPlaceholderObject )
					{
						if( sh.HasTextFrame == Mso.MsoTriState.msoTrue && sh.TextFrame.HasText == Mso.MsoTriState.msoTrue )
						{
							nType  =  1;
						}
						else
						{
							nType  =  2;
						}
					}
					else if( sh.Name.StartsWith( "Picture" ) )
					{
						nType  =  2;
					}
				}

				if( nType == 1 )
				{
					return  "masterText";
				}
				if(( nType == 0 )&&( xType == Mso.MsoShapeType.msoPicture ))
				{
					nType  =  2;
				}
				if( nType == 2 )
				{
					return  "pictu";
				}
				return  null;
			}
			

			public static TSize gSizeShape( PowerPoint.Shape _sh )
			{
				TSize si  =  new TSize( 0 );

				si.oWidth  =  tatf.gnMeter( _sh.Width );
				si.oHeight  =  tatf.gnMeter( _sh.Height );

				return  si;
			}
			
	

				
			/// <summary>
			/// Returns the one-character range from gRangePure0 only if the shape has text and that
			/// range's text can be read and is not empty; otherwise returns null.
			/// </summary>
			public static PowerPoint.TextRange gRangePure( PowerPoint.Shape _sh )
			{
				if( _sh.TextFrame.HasText != Mso.MsoTriState.msoTrue )
				{
					return  null;
				}
				PowerPoint.TextRange tera  =  gRangePure0( _sh.TextFrame.TextRange, true );
				if( tera == null )
				{
					return  null;
				}
				string s  =  null;
				try
				{
					s  =  tera.Text;
				}
				catch
				{
				}
				if( s == null )
				{
					return  null;
				}

				if( s.Length < 1 )
				{
					return  null;
				}
				return  tera;
			}
			
				

			/// <summary>
			/// Finds the first character whose tatf.gnTypeChar code is 10 or less and returns it as
			/// a one-character range. TextRange positions start at 1, so string index k maps to
			/// Characters(k + 1, 1); for example, a match at index 2 gives Characters(3, 1). If
			/// Text cannot be read, the input range comes back unchanged, and a null text gives
			/// null. _bGhost is not read.
			/// </summary>
			public static PowerPoint.TextRange gRangePure0( PowerPoint.TextRange _ra, bool _bGhost )
			{
				int i  =  -1;
				string s  =  null;
				try
				{
					s  =  _ra.Text;
				}
				catch
				{
					return  _ra;
				}
				if( s == null )
				{
					return  null;
				}
				int nLen  =  s.Length;

				for( int k = 0; k < nLen; k ++ )
				{
					if( tatf.gnTypeChar( s[k] ) <= 10 )
					{
						i  =  k;
						break;
					}
				}
				if( i < 0 )
				{
					return  _ra.Characters( 0, 1 );
				}
				return  _ra.Characters( i + 1, 1 );
			}
			

			public static PowerPoint.TextRange gRangePure1( PowerPoint.TextRange _ra )
			{	
				string s  =  _ra.Text;
				for( int i = s.Length - 1; i >= 0 ; i -- )
				{
					if( tatf.gnTypeChar( s[i] ) <= 2 )
					{
						_ra.Characters( i, 1 );
					}
				}
				return  null;
			}
			


			/// <summary>
			/// Reads the name from the narrowed character; a null name comes back as the mixed
			/// label "혼합".
			/// </summary>
			public static string gsFontName( PowerPoint.TextRange _ra )
			{
				_ra  =  gRangePure0( _ra, false );
				string s  =  _ra.Font.Name;
				if( s == null )
				{
					return  "혼합";
				}
				return  s;
			}
			


			public static object goFontSize( PowerPoint.TextRange _ra )
			{				
				_ra  =  gRangePure0( _ra, false );
				return  _ra.Font.Size;
			}

			
			public static CArray gCarFontEffec( PowerPoint.TextRange _ra, bool _proliferate )
			{
				_ra  =  gRangePure0( _ra, false );
				return  gCarFontEffec( _ra.Font, _proliferate );
			}


			/// <summary>
			/// Builds one label per active effect in the order shadow, bold, underline, italic.
			/// Only the Shadow read is guarded. Bold counts any value other than msoFalse, so a
			/// mixed value counts as bold. _proliferate is stored on the list's kb_proliferate
			/// flag.
			/// </summary>
			public static CArray gCarFontEffec( PowerPoint.Font _font, bool _proliferate )
			{
				CArray car  =  new CArray( true );
				car.kb_proliferate  =  _proliferate;

				try
				{
					if( _font.Shadow != 0 )
					{
						car.yAdd_carray( "그림자" );
					}
				}
				catch
				{
				}
				if( _font.Bold != Mso.MsoTriState.msoFalse )
				{
					car.yAdd_carray( "진하게" );
				}
				if( _font.Underline != 0 )
				{
					car.yAdd_carray( "밑줄" );
				}
				if( _font.Italic != 0 )
				{
					car.yAdd_carray( "기울임꼴" );
				}
				return  car;
			}
			
			
			/// <summary>
			/// Each chart font property is read under its own guard, so a failing read drops only
			/// that label. Underline counts only when it is boxed as an int and differs from
			/// xlUnderlineStyleNone.
			/// </summary>
			public static CArray gCarFontEffec( PowerPoint.ChartFont _font, bool _proliferate )
			{
				CArray car  =  new CArray( true );
				car.kb_proliferate  =  _proliferate;

				try
				{
					if( _font.Shadow )
					{
						car.yAdd_carray( "그림자" );
					}
				}
				catch
				{
				}

				try
				{
					if( _font.Bold )
					{
						car.yAdd_carray( "진하게" );
					}
				}
				catch
				{
				}

				try
				{
					if( _font.Underline is int && (int)_font.Underline != (int)PowerPoint.XlUnderlineStyle.xlUnderlineStyleNone )
					{
						car.yAdd_carray( "밑줄" );
					}
				}
				catch
				{
				}

				try
				{
					if( _font.Italic )
					{
						car.yAdd_carray( "기울임꼴" );
					}
				}
				catch
				{
				}

				return  car;
			}
			


			// 그래프 Font를 위함


			public static CArray gCarFontEffec( Microsoft.Office.Interop.Graph.Font _font, bool _proliferate )
			{
				// Same label order as the other overloads; here Underline is read as a flag.
				CArray car  =  new CArray( true );
				car.kb_proliferate  =  _proliferate;

				try
				{
					if( _font.Shadow )
					{
						car.yAdd_carray( "그림자" );
					}
				}
				catch
				{
				}
				try
				{
					if( _font.Bold )
					{
						car.yAdd_carray( "진하게" );
					}
				}
				catch
				{
				}
				try
				{
					if( _font.Underline )
					{
						car.yAdd_carray( "밑줄" );
					}
				}
				catch
				{
				}
				try
				{
					if( _font.Italic )
					{
						car.yAdd_carray( "기울임꼴" );
					}
				}
				catch
				{
				}
				return  car;
			}
			

			// WordArt 효과

			public static CArray gCarFontEffec( PowerPoint.TextEffectFormat _effe )
			{
				// WordArt gives only bold and italic. Both reads share one try, so a failure on
				// bold also skips italic.
				CArray car  =  new CArray( true );

				try
				{
					if( _effe.FontBold != Mso.MsoTriState.msoFalse )
					{
						car.yAdd_carray( "진하게" );
					}
					if( _effe.FontItalic != Mso.MsoTriState.msoFalse )
					{
						car.yAdd_carray( "기울임꼴" );
					}
				}
				catch
				{
				}
				return  car;
			}
			


			
			// WordArt Font


			public static void sDiviFontEffect( TDivi _di, PowerPoint.TextEffectFormat _effe )
			{				
				// Children are 0 name, 1 size and 2 effect. If the WordArt font name cannot be
				// read, the method returns before size and effects are written.
				TDivi di  =  _di.ggmDaug( 0, "이름" );				
				try
				{
					di.ko_divi  =  _effe.FontName;
				}
				catch
				{
					return;
				}

				di  =  _di.ggmDaug( 1, "크기" );				
				di.ko_divi  =  _effe.FontSize;

				CArray car  =  gCarFontEffec( _effe );
				// The effect child is made only when at least one effect label exists.
				if( car.Count > 0 )
				{
					di  =  _di.ggmDaug( 2, "효과" );				
					di.ko_divi  =  car;
				}
			}



			/// <summary>
			/// Name and size go into children 0 and 1, and an effect child is added through prow
			/// only when some effect is present.
			/// </summary>
			public static void sDiviFont( TDivi _di, PowerPoint.Font _font )
			{	
				_di.ggmDaug( 0, "이름" ).ko_divi  =  _font.Name;
				_di.ggmDaug( 1, "크기" ).ko_divi  =  _font.Size;

				CArray car  =  gCarFontEffec( _font, false );
				if( car.Count > 0 )
				{
					TDivi di  =  _di.prow( "효과" );
					di.ko_divi  =  car;
				}
			}



			/// <summary>
			/// Gives "name, size, " followed by the effect list's string form when it is not empty;
			/// for example, "Arial, 18, " for a plain 18-point Arial font.
			/// </summary>
			public static string gsFont( PowerPoint.Font _font )
			{
				string s  =  _font.Name + ", " + _font.Size.ToString() + ", ";
				CArray car  =  gCarFontEffec( _font, false );
				if( car.Count > 0 )
				{
					s  +=  car;
				}
				return  s;
			}


			/// <summary>
			/// Same child layout as the Font overload, but each child gets NewCarra(true, false)
			/// before its value is set.
			/// </summary>
			public static void sDiviFont( TDivi _di, PowerPoint.ChartFont _font )
			{	
				TDivi div  =  _di.ggmDaug( 0, "이름" );
				div.NewCarra(true, false);
				div.ko_divi  =  _font.Name;

				TDivi di  =  _di.ggmDaug( 1, "크기" );
				di.NewCarra(true, false);
				di.ko_divi  =  _font.Size;

				CArray car  =  gCarFontEffec( _font, false );
				if( car.Count > 0 )
				{
					TDivi d  =  _di.prow( "효과" );
					d.NewCarra(true, false);
					d.ko_divi  =  car;
				}
			}


			public static void sDiviFont( TDivi _di, Microsoft.Office.Interop.Graph.Font _font )
			{	
				TDivi div  =  _di.ggmDaug( 0, "이름" );
				div.NewCarra(true, false);
				div.ko_divi  =  _font.Name;

				TDivi di  =  _di.ggmDaug( 1, "크기" );
				di.NewCarra(true, false);
				di.ko_divi  =  _font.Size;

				CArray car  =  gCarFontEffec( _font, false );
				if( car.Count > 0 )
				{
					TDivi d  =  _di.prow( "효과" );
					d.NewCarra(true, false);
					d.ko_divi  =  car;
				}
			}
			

			/// <summary>
			/// Narrows to one character before delegating, as gsFont below does.
			/// </summary>
			public static void sDiviFont( TDivi _di, PowerPoint.TextRange _tera )
			{
				_tera  =  gRangePure0( _tera, false );
				PowerPoint.Font _font  =  _tera.Font;
				sDiviFont( _di, _font );
			}
			

			public static string gsFont( PowerPoint.TextRange _tera )
			{
				_tera  =  gRangePure0( _tera, false );
				return  gsFont( _tera.Font );
			}


			/// <summary>
			/// A negative spacing is taken as mixed and returned as "혼합"; otherwise the boxed float
			/// is returned.
			/// </summary>
			public static object goSpaceWithin( PowerPoint.TextRange _ra )
			{
				_ra  =  gRangePure0( _ra, false );
				float fSpace  =  _ra.ParagraphFormat.SpaceWithin;
				if( fSpace < 0 )
				{
					return  "혼합";
				}
				return  fSpace;
			}



			/// <summary>
			/// Returns null when the line is invisible or its visibility cannot be read. Otherwise
			/// gives [dash style, color, weight] in that order; Lurid stores this in caLine.
			/// </summary>
			public static CArray gcaLine( PowerPoint.Shape _sh )
			{
				try
				{
					if( _sh.Line.Visible != Mso.MsoTriState.msoTrue )
					{
						return  null;
					}
				}
				catch
				{
					return  null;
				}

				CArray car  =  new CArray();
				car.yAdd_carray( _sh.Line.DashStyle );
				car.yAdd_carray( tatf.gColor( _sh.Line.ForeColor.RGB ) );
				car.yAdd_carray( _sh.Line.Weight );
				return  car;
			}
			


			/// <summary>
			/// Passes _bColo true, so solid and gradient fills include their colors; the FillFormat
			/// overload below does the same but has no shape.
			/// </summary>
			public static CArray gcaFill( PowerPoint.Shape _sh )
			{
				PowerPoint.FillFormat _fi  =  _sh.Fill;
				return  gcaFill( _sh, _fi, true );
			}
			

			public static CArray gcaFill( PowerPoint.FillFormat _fi )
			{
				return  gcaFill( null, _fi, true );
			}
			

			/// <summary>
			/// Gives null for an invisible fill. A solid fill gives an empty list when colors are
			/// off or the color is white per gbWhite_colo, else [color]. Textured gives the texture
			/// name, patterned gives the pattern, and gradients give the style, then fore and back
			/// colors when _bColo is set. Picture fills give "그림" (picture); other fill types give
			/// an empty list.
			/// </summary>
			public static CArray gcaFill( PowerPoint.Shape _sh, PowerPoint.FillFormat _fi, bool _bColo )
			{
				if( _fi.Visible != Mso.MsoTriState.msoTrue )
				{
					return  null;
				}

				CArray car  =  new CArray();
				Mso.MsoFillType fTy  =  _fi.Type;
				if( fTy == Mso.MsoFillType.msoFillSolid )
				{
					if( _bColo )
					{
						TColor col  =  tatf.gColor(_fi.ForeColor.RGB);
						if( col.gbWhite_colo() )
						{
							return  car;
						}
						car.yAdd_carray( col );
					}
					return  car;
				}
					
				if( fTy == Mso.MsoFillType.msoFillTextured )
				{					
					string s  =  null;
					try
					{
						// A mixed preset texture on a known shape uses the shape's alternative
						// text, or "Textured" when that is empty. _sh is null from the
						// FillFormat-only overload, which skips this path.
						if(( _sh != null  )&&( _fi.PresetTexture == Mso.MsoPresetTexture.msoPresetTextureMixed ))
						{
							string sAlt  =  _sh.AlternativeText;
							if( sAlt.Length < 1 )
							{
								sAlt  =  "Textured";
							}

							car.yAdd_carray( sAlt );
							return  car;

						}							
						s  =  tatf.gsEnum( _fi.PresetTexture );
						car.yAdd_carray(s);
					}
					catch
					{
						// Any read failure stores the generic texture label instead.
						car.yAdd_carray("Textured");
					}
				}
				else if( fTy == Mso.MsoFillType.msoFillPatterned )
				{
					try
					{
						car.yAdd_carray( _fi.Pattern );
					}
					catch
					{
						car.yAdd_carray("Patterned");
					}
				}
				else if( fTy == Mso.MsoFillType.msoFillGradient )
				{
					string s  =  tatf.gsEnum( _fi.GradientStyle );
					car.yAdd_carray(s);

					if( _bColo )
					{
						car.yAdd_carray(  tatf.gColor( _fi.ForeColor.RGB ) );
						car.yAdd_carray(  tatf.gColor( _fi.BackColor.RGB ) );
					}
				}
				else if( fTy == Mso.MsoFillType.msoFillPicture )
				{
					car.yAdd_carray( "그림" );
				}


				return  car;
			}
			


			/// <summary>
			/// Returns one value rather than always a list: the texture name, the pattern, a
			/// [style, fore, back] list for gradients, or for any other fill the fore color, with
			/// white mapped to null.
			/// </summary>
			public static object gFillChart( PowerPoint.ChartFillFormat _fi )
			{
				if( _fi.Visible != Mso.MsoTriState.msoTrue )
				{
					return  null;
				}

				Mso.MsoFillType fTy  =  _fi.Type;
				if( fTy == Mso.MsoFillType.msoFillTextured )
				{					
					string s  =  null;
					try
					{
						s  =  tatf.gsEnum( _fi.PresetTexture );
					}
					catch
					{
						s  =  "Textured";
					}
					return  s;
				}
				else if( fTy == Mso.MsoFillType.msoFillPatterned )
				{
					object ob  =  null;
					try
					{
						ob  =  _fi.Pattern;
					}
					catch
					{
						ob  =  "Patterned";
					}
					return  ob;
				}
				else if( fTy == Mso.MsoFillType.msoFillGradient )
				{
					CArray car  =  new CArray();
					string s  =  tatf.gsEnum( _fi.GradientStyle );
					car.yAdd_carray(s);
					car.yAdd_carray(  tatf.gColor( _fi.ForeColor.RGB ) );
					car.yAdd_carray(  tatf.gColor( _fi.BackColor.RGB ) );
					return  car;
				}
				TColor col  =  tatf.gColor( _fi.ForeColor.RGB );
				if( col.gbWhite_colo() )
				{
					return  null;
				}
				return  col;
			}
			

			// Shape is Word Art


			public static bool gbWordArt( PowerPoint.Shape _sh )
			{
				// A TextEffect preset that is not mixed, or a readable PresetShape, counts as
				// WordArt. If reading TextEffect throws, the shape is judged by type and name
				// below.
				try
				{
					if( _sh.TextEffect.PresetTextEffect != Mso.MsoPresetTextEffect.msoTextEffectMixed )
					{
						return  true;
					}

					string s  =  _sh.TextEffect.PresetShape.ToString();
					return  true;
				}
				catch
				{
				}

				Mso.MsoShapeType xType  =  _sh.Type;
				if( xType == Mso.MsoShapeType.msoTextEffect )
				{
					return  true;
				}
				// Placeholders named with a "WordArt" or "제목" (title) prefix count, and so does
				// every plain rectangle autoshape.
				if( xType ==  Mso.MsoShapeType.msoPlaceholder )
				{
					string s1  =  _sh.Name;
					if( s1.Length >= 7 )
					{
						if( s1.Substring( 0, 7 ) == "WordArt" )
						{
							return  true;
						}
					}
					if( s1.StartsWith( "제목" ) )
					{
						return  true;
					}
				}
				else if( xType == Mso.MsoShapeType.msoAutoShape )
				{
					if( _sh.AutoShapeType == Mso.MsoAutoShapeType.msoShapeRectangle )
					{
						return  true;
					}
				}

				return  false;
			}
			



			public static object goShadowFormat( PowerPoint.ShadowFormat _shad )
			{
				if( _shad.Visible != Mso.MsoTriState.msoTrue )
				{
					return  null;
				}

				return  _shad.Type;
			}
			

			// Shape.TextFrame

			public static string gsText( PowerPoint.TextFrame _fr )
			{				
				// Returns the trimmed text, or null when there is no text, the text is only
				// whitespace, or the read fails.
				if( _fr.HasText != Mso.MsoTriState.msoTrue )
				{
					return  null;
				}

				string s  =  null;
				try
				{
					s  =  _fr.TextRange.Text;
					s  =  s.Trim();
					if( s.Length < 1 )
					{
						return  null;
					}
				}
				catch
				{
					return  null;
				}
				return  s;
			}


			public static object goThreeDFormat( PowerPoint.ThreeDFormat _th )
			{
				try
				{
					if( _th.Visible != Mso.MsoTriState.msoTrue )
					{
						return  null;
					}
				}
				catch
				{
					return  null;
				}
				
				// Read outside the try, so a failure here propagates to the caller.
				return  _th.PresetThreeDFormat;
			}
					
			

			public static string gsActionSetting( PowerPoint.ActionSetting _ac )
			{
				if( _ac.Action == PowerPoint.PpActionType.ppActionNone )
				{
					return  null;
				}

				// Enum ToString gives the member name, such as "ppActionRunProgram".
				string s  =  _ac.Action.ToString();
				if( _ac.Action == PowerPoint.PpActionType.ppActionRunProgram )
				{
					string sNaFil  =  _ac.Run;
					// Keeps only the lowercased file name, with any .exe suffix removed; for
					// example, Run "C:\Tools\Calc.EXE" gives "ppActionRunProgram:calc". With no
					// backslash, LastIndexOf gives -1 and the whole string is kept.
					int i  =  sNaFil.LastIndexOf('\\');
					sNaFil  =  sNaFil.Substring( i + 1 ).ToLower();
					if( sNaFil.EndsWith( ".exe" ) )
					{
						sNaFil  =  sNaFil.Substring( 0, sNaFil.Length - 4 );
					}
					s  +=  ":" + sNaFil;
				}
				return  s;
			}



			// TemplateName
		

			public static string RefineTemplateName( string _1s )
			{
				// Lowercases the name and maps the English "curtain call" to its Korean form, so
				// both spellings compare equal.
				if( _1s == null )
				{
					return  null;
				}
				string s  =  _1s.ToLower();

				if( s == "curtain call" )
				{
					s  =  "커튼 콜";
				}
				return  s;
			}

			

			/// <summary>
			/// Every dash style other than solid and mixed is reduced to "Dash"; mixed gives null.
			/// </summary>
			public static string gsLineDash( Microsoft.Office.Core.MsoLineDashStyle _xLineDash )
			{
				if( _xLineDash == Microsoft.Office.Core.MsoLineDashStyle.msoLineSolid )
				{
					return  "Solid";
				}
				else if( _xLineDash == Microsoft.Office.Core.MsoLineDashStyle.msoLineDashStyleMixed )
				{
					return  null;
				}
				
				return  "Dash";
			}



			public static string gsKeySlide( int _n )
			{
				// Turns a zero-based index into a one-based label; for example, 0 gives "1 번째
				// 슬라이드" (1st slide).
				return  ( _n + 1 ).ToString() + " 번째 슬라이드";
			}




			// Title


			public static bool gbPlaceholderTitle( PowerPoint.Shape _sh )
			{
				if( _sh.Type != Mso.MsoShapeType.msoPlaceholder )
				{
					return  false;
				}

				if( _sh.PlaceholderFormat.Type == PowerPoint.PpPlaceholderType.ppPlaceholderTitle )
				{
					return  true;
				}
				
				// Slide-number placeholders are also treated as titles here.
				if( _sh.PlaceholderFormat.Type == PowerPoint.PpPlaceholderType.ppPlaceholderSlideNumber )
				{
					return  true;
				}

				return  false;
			}


			public static bool bPlaceholder( PowerPoint.Shape _sh )
			{
				return  _sh.Type == Mso.MsoShapeType.msoPlaceholder;
			}
			
		}
		
	}

}
