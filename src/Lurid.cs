/*
 * Reads one PowerPoint shape into serializable fields that can be compared later. drink collects
 * shape type, fill, text, font, shadow, 3D lighting and click action, and drinDiat runs drink and
 * then adds line, reflection and soft edge. Office reads that can fail sit in empty catches, so an
 * unsupported property leaves its field at the default. Line shapes stop after type and weight.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Mso = Microsoft.Office.Core;
using Fil = System.IO.Path;
using WELTERIX;
using WELTERIX.Powe;

namespace WELTERIX
{
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
	namespace Powe
	{
		[Serializable]
		public class Lurid
		{
			/// <summary>
			/// Holds the boxed MsoShadowType of a visible shadow, or null when there is none or it
			/// is mixed.
			/// </summary>
			public object shadow;
			public object threeD;
			public object weight;

			public TColor oloTranspa;
			public string text;
			public string type;
			public string autoType;
			public string sFont;
			public string action;
			public string align;

			public bool hasLine;

			public CArray fill;
			public CArray caLine;

			public int slide;


			public object reflection;
			public object softEdge;


			public void drinDiat( PowerPoint.Shape _sh )
			{
				// drink runs first; if it returns early for a line shape, the line, reflection and
				// soft edge are still read.
				drink( _sh );

				caLine  =  Qa.gcaLine( _sh );



				try
				{
					if( _sh.Reflection.Type != Mso.MsoReflectionType.msoReflectionTypeNone )
					{
						reflection  =  _sh.Reflection.Type;
					}

					if( _sh.SoftEdge.Type != Mso.MsoSoftEdgeType.msoSoftEdgeTypeNone )
					{
						softEdge  =  _sh.SoftEdge.Type;
					}
				}
				catch
				{
				}
			}


			public void drink( PowerPoint.Shape _sh )
			{

				type  =  Qa.gsTypeShape( _sh );
				autoType  =  Qa.gsAutoType( _sh );

				// For lines, type is replaced by the line label and fill, text, shadow, 3D and
				// action stay unset.
				if( autoType == "선 모양" )
				{
					try
					{
						type  =  autoType;
						weight  =  _sh.Line.Weight;
					}
					catch
					{
					}

					return;
				}

				// In itq mode gcaFill gets _bColo false, so solid fills give an empty list and
				// gradients carry no colors.
				if( tat.xSupervise == xeSupervise.itq )
				{
					fill  =  Qa.gcaFill( _sh, _sh.Fill, false );
				}
				else
				{
					fill  =  Qa.gcaFill( _sh );
				}

				if( _sh.HasTextFrame == Mso.MsoTriState.msoTrue && _sh.TextFrame.HasText == Mso.MsoTriState.msoTrue )
				{
					text  =  Qa.gsText( _sh.TextFrame );
					if( text != null )
					{
						sFont  =  Qaa.gsFont( _sh.TextFrame.TextRange );
					}
				}
							
				try
				{
					shadow  =  Qa.goShadowFormat( _sh.Shadow );
					if( shadow != null )
					{
						if( (Mso.MsoShadowType) shadow == Mso.MsoShadowType.msoShadowMixed )
						{
							shadow  =  null;
						}
					}

				}
				catch
				{
				}

				try
				{
					if( _sh.ThreeD.Visible == Mso.MsoTriState.msoTrue )
					{
						threeD  =  _sh.ThreeD.PresetLightingDirection;
					}
				}
				catch
				{
				}


				// Only action-type shapes are scanned, and the last non-none setting wins.
				if( autoType.StartsWith( "실행" ) )
				{
					foreach( PowerPoint.ActionSetting ac in _sh.ActionSettings )
					{
						if( ac.Action != PowerPoint.PpActionType.ppActionNone )
						{
							action  =  tatf.gsEnum( ac.Action );
						}

					}
				}
				return;
			}
			
					
		}
	}
}
