/*
 * Places one button and one label for a TDivi on a panel, stacked at the vertical offset _nBall.
 * Clicking the button scrolls the form's grid to that TDivi.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WELTERIX
{
	public class UPillar
	{
		public CPanel     panel_pillar;//CPanel!
		public Button  co_pillar   = new Button();
		public Label   coQuot     = new Label();
		public TDivi	tdivi_pillar;
	
		public UPillar(CPanel _panel, TDivi _di, ref int _nBall)
		{
			tdivi_pillar 		= _di;
			panel_pillar 		= _panel;
			co_pillar.Location	= new Point(5, _nBall);		
			co_pillar.Width		= panel_pillar.Width-10;
			co_pillar.Height	= 30;
			co_pillar.TextAlign = ContentAlignment.MiddleLeft;
			co_pillar.Text		= _di.gs_divi;
			panel_pillar.Controls.Add(co_pillar);

			coQuot.Location = new Point(5, _nBall+30);
			coQuot.Width  = panel_pillar.Width - 10;
			coQuot.Height = 20;
			coQuot.TextAlign = ContentAlignment.MiddleRight;
			// The label shows the TDivi's ksTotal0 value in square brackets, right-aligned under
			// the button.
			coQuot.Text     = "[" + _di.ksTotal0 + "]";
			panel_pillar.Controls.Add(coQuot);
			
			// _nBall advances by the 30-pixel button plus the 20-pixel label, so the next pillar
			// stacks directly below.
			_nBall += 50;
			
			co_pillar.Click += new EventHandler(co_pillar_Click);
		}

		void co_pillar_Click(object sender, EventArgs e)
		{
			tat.form1.gridPess.uScroll_gridPess(tdivi_pillar);
		}

	}//...class UPillar
}///..namespace WELTERIX
