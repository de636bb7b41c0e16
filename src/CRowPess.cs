/*
 * A grid row built from one TDivi, linked to a parent row and tracking its child rows, so rows
 * form a tree. The constructor appends values in column order. Student and memo flags add optional
 * columns. The quota refresh updates quota cells and colors and can spread to ancestors or
 * descendants.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace WELTERIX{
public class CRowPess:DataGridViewRow{
	public TDivi divi_rowPess;
	public CGridCri grid_rowPess;
	public CRowPess mm_rowPess;
	ArrayList ram_rowPess=new ArrayList();

	public CRowPess(TDivi _divi,CGridCri _grid,CRowPess _mM,bool _bStud,bool _bMemo){
		if(_mM!=null){
			mm_rowPess=_mM;
			// Registering with the parent lets quota refreshes reach this row when they move
			// downward.
			_mM.ram_rowPess.Add(this);
		}
		grid_rowPess=_grid;
		divi_rowPess=_divi;
		object ox=null;
		object oX=null;
		object oy=null;
		object oY=null;
		// Parse_divi fills the four range values by reference before they become cells.
		divi_rowPess.Parse_divi(ref ox,ref oX,ref oy,ref oY);
		
		yAdd_rowPess(divi_rowPess.gs_divi);
		// The destination cell is tinted when sDest_divi exists and is read-only otherwise.
		DataGridViewTextBoxCell cell=yAdd_rowPess(divi_rowPess.ksDest_divi);
		if(divi_rowPess.sDest_divi!=null){
			cell.Style.BackColor=Color.AliceBlue;
		}else
			cell.ReadOnly=true;

		yAdd_rowPess(ox);
		yAdd_rowPess(oX);

		yAdd_rowPess(oy);
		if(_bStud)
			yAdd_rowPess(oY);

		object ooo=null;
		if(divi_rowPess.kb_valueClause)
			ooo=divi_rowPess.kob_divi;
		if(ooo!=null)
			ooo=ooo.ToString();
		yAdd_rowPess(ooo);

		if(_bStud){
			if(divi_rowPess.kb_valueClause){
				object ooo2=divi_rowPess.kob1_divi;
				if(ooo2!=null)
					yAdd_rowPess(ooo2.ToString());
				else
					yAdd_rowPess(null);
			}else
				yAdd_rowPess(null);
		}
		if(_bMemo)
			yAdd_rowPess(divi_rowPess.sMemo_divi);
		
		grid_rowPess.Rows.Add(this);
	}
	DataGridViewTextBoxCell yAdd_rowPess(object _ob){
		// The cell count before adding is the index of the column this cell fills, so the third
		// call reads Columns[2].
		int xx=Cells.Count;
		string sName=grid_rowPess.Columns[xx].Name;
		DataGridViewTextBoxCell cell=null;
		if(sName=="coluDivi")
			cell=new CCellPess(this);
		else
			cell=new DataGridViewTextBoxCell();
		cell.Value=_ob;
		if(sName=="coluQuota"||sName=="coluQuotaTake"){
			if(divi_rowPess.bFelicity)
				cell.Style.Alignment=DataGridViewContentAlignment.MiddleRight;
		}else if(sName=="coluAnswCrit"||sName=="coluAnswStud")
			cell.Style.WrapMode=DataGridViewTriState.True;
		Cells.Add(cell);
		Color color=divi_rowPess.gColoBack_divi(CGridCri.bPiano);
		cell.Style.BackColor=color;
		return cell;
	}
	public void u1Quata1_rowPess(){
		// Fixed cell indexes depend on the constructor's append order. Each ancestor is refreshed
		// in turn up to the root.
		Cells[5].Value=divi_rowPess.goQuota1();
		if(mm_rowPess!=null)
			mm_rowPess.u1Quata1_rowPess();
	}
	public void u1Quata_rowPess(bool _bMoth,bool _bDaug){
		object obQuotaMax=null;
		object obQuotaMid=null;
		// With nQuot_divi 5, level 1 puts 5 in the max cell and level 2 in the mid cell. Any other
		// level, or a quota of 0 or less, clears both.
		if(divi_rowPess.nQuot_divi>0){
			if(divi_rowPess.nLeve_divi==1)
				obQuotaMax=divi_rowPess.nQuot_divi;
			else if(divi_rowPess.nLeve_divi==2)
				obQuotaMid=divi_rowPess.nQuot_divi;
		}
		Cells[2].Value=obQuotaMax;
		Cells[3].Value=obQuotaMid;
		if(divi_rowPess.bFelicity){
			if(divi_rowPess.b_quotaHas)
				Cells[4].Style.Alignment=DataGridViewContentAlignment.MiddleRight;
		}else if(divi_rowPess.bCanape||divi_rowPess.b_quotaHas)
			Cells[4].Style.Alignment=DataGridViewContentAlignment.MiddleLeft;

		Cells[4].Value=divi_rowPess.goQuota();
		Color backColor=divi_rowPess.gColoBack_divi(CGridCri.bPiano);
		foreach(object oCell in Cells)
			((DataGridViewCell)oCell).Style.BackColor=backColor;

		if(_bMoth){
			CRowPess xx=this;
			for(;;){
				xx=xx.mm_rowPess;
				if(xx==null)break;
				// Ancestors get (false,false), so they do not recurse further.
				xx.u1Quata_rowPess(false,false);
			}
		}
		if(_bDaug){
			foreach(object oki in ram_rowPess)
				((CRowPess)oki).u1Quata_rowPess(false,true);
		}
	}
	void Upda_rowPess(params object[]_oPara){
		for(int i=0,iN=_oPara.Length;i<iN;i++){
			object os=_oPara[i];
			Cells[i].Value=os;
		}
	}
}
}
