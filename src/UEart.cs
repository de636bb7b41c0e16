/*
 * Owns the PowerPoint Application that every UOffice uses to open files. Replaces the base
 * factories so student, critic and land objects are the PowerPoint variants. Init_eart starts
 * PowerPoint and vOnQuit quits it. The typed properties cast the base fields and throw if a field
 * holds another type.
 */
using System.IO;
using System.Windows.Forms;
using Mso  = Microsoft.Office.Core;
using System;
using Fat = System.IO.Path;

using WELTERIX;
using WELTERIX.Powe;

namespace WELTERIX
{
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
	namespace Powe
	{
		

		public class UEart : WELTERIX.UEart
		{
			public PowerPoint.Application x_appl;

			public UEart()
			{
			}


			public override void Init_eart()
			{
				try
				{
					// Creates PowerPoint. Any failure is taken to mean PowerPoint is not
					// installed, and the application exits.
					x_appl  =  new PowerPoint.Application();
				}
				catch
				{
					MessageBox.Show( "파워포인트가 설치되어 있지 않습니다" );
					tat.kb_pirate  =  true;
					Application.Exit();
					return;
				}
			}


			/// <summary>
			/// Hides the base property with a VLand-typed view; the setter stores the value
			/// unchecked and the getter casts it.
			/// </summary>
			public new VLand kLanu
			{
				get
				{
					return  (VLand)  base.kLanu;
				}
				set
				{
					base.kLanu  =  value;
				}
			}


			public new VLand kLanc
			{
				get
				{
					return  (VLand)  base.kLanc;
				}
				set
				{
					base.kLanc  =  value;
				}
			}


			public new Powe.UStud kStud
			{
				get
				{
					return  (UStud)  base.kStud;
				}
				set
				{
					base.kStud  =  value;
				}
			}


			public new UCrit kCrit
			{
				get
				{
					return  (UCrit)  base.kCrit;
				}
				set
				{
					base.kCrit  =  value;
				}
			}


			public override void NewStud()
			{
				kStud  =  new UStud();
				base.NewStud();
			}


			public override void NewCrit()
			{
				kCrit  =  new UCrit();
				base.NewCrit();
			}


			/// <summary>
			/// The supervise mode is checked first (diat, then itq), then leaders mode, then the
			/// default. _bCrit is not consulted.
			/// </summary>
			public override WELTERIX.VLand NewLand( bool _bCrit )
			{

				if( tat.xSupervise == xeSupervise.diat )
				{
					return  new Powe.diat.VLand();
				}
				if( tat.xSupervise == xeSupervise.itq )
				{
					return  new Powe.itq.VLand();
				}

				if( tat.kbLeaders )
				{
					return  new VLandLeader();
				}

				return  new VLand();
			}


			public override void vOnQuit()
			{
				// The base quit runs before PowerPoint is closed, and errors from Quit are
				// ignored.
				base.vOnQuit();
				try
				{
					if( x_appl != null )
					{

						x_appl.Quit();

						// Cleared so a repeated call skips Quit.
						x_appl  =  null;
					}
				}
				catch
				{
				}
			}


		}
		
	}

}
