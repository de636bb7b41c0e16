using System.Windows.Forms;
using System.Collections;

namespace WELTERIX{
public class CPanel:Panel{
	public TDiviRoot divi0_panel;
	private ArrayList raPillar=new ArrayList();

	public CPanel(){}

	/// <summary>
	/// Clears existing child controls only when a root was set before; a null root leaves the panel
	/// empty.
	/// </summary>
	public void u0_panel(TDiviRoot _divi0){
		if(divi0_panel!=null){
			for(int i=Controls.Count-1;i>=0;i--)Controls[i].Dispose();
			Controls.Clear();
			raPillar.Clear();
		}
		divi0_panel=_divi0;
		if(divi0_panel==null)return;

		// Each UPillar advances xOrigin by ref, so pillars are stacked top to bottom starting at y
		// = 4.
		int xOrigin=4;
		foreach(TDivi oki in divi0_panel.ram_divi){
			UPillar u=new UPillar(this,oki,ref xOrigin);
			raPillar.Add(u);
		}
	}
}
}
