/*
 * Holds one opened PowerPoint presentation: u0_Office opens kLand_offi.naFil through UEart's
 * shared application, and yClose closes it before the base close runs.
 */
using System.Windows.Forms;
using Mso   =  Microsoft.Office.Core;

namespace WELTERIX
{
using PowerPoint  =  Microsoft.Office.Interop.PowerPoint;
	namespace Powe
	{

		public class UOffice : WELTERIX.UOffice
		{
			public PowerPoint.Presentation x_presen;


			public override void  yClose()
			{
				try
				{
					if( x_presen != null )
					{
						x_presen.Close();
						x_presen  =  null;
					}
				}
				catch
				{

				}

				base.yClose();
			}



			public override bool u0_Office()
			{
				UEart eart  =  (UEart) tat.r_E;

				try
				{
					// The Open arguments are ReadOnly true, Untitled true and WithWindow false.
					x_presen  =  eart.x_appl.Presentations.Open( kLand_offi.naFil, Mso.MsoTriState.msoTrue, Mso.MsoTriState.msoTrue, Mso.MsoTriState.msoFalse );
				}
				catch
				{
					// Only critic documents report the failure, with a message saying the
					// PowerPoint file could not be read; both kinds return false.
					if( kb_Crit )
					{
						System.Windows.Forms.MessageBox.Show( "파워포인트 파일을 읽지 못했습니다." );
					}
					return  false;
				}
				return  true;
			}
		}
		
		
		
	}

}
