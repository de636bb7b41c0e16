/*
 * Picks, from a sheet's shapes, the text box whose text best matches a reference box held by the
 * criterion chart, or takes the first readable box when no criterion chart is given. Each shape is
 * wrapped in a WBox, tagged with position words from its place in the chart, then scored by
 * UScri.gnWrong, and the lowest score stays in wbox0.
 */
using System;
using Microsoft.Office.Interop.Excel;
using Scri;
namespace WELTERIX.Exce
{
[Serializable]
public class QBoxText
{
public WBox wbox0;
public WBox wbox1;
public QBoxText()
{

}

public void eat_qboxte(Shapes _shs,VChart _vchaCrit,VChart _vcha)
	{
	WBox wbox2=null;
	if(_vchaCrit!=null)
		{
		if(_vchaCrit.qboxText!=null)
			{
			wbox2=_vchaCrit.qboxText.wbox0;
			if(wbox2==null)
				return;
			}
		else
			return;
		}
	foreach(Microsoft.Office.Interop.Excel.Shape shape in _shs)
		{
		if(tat.candiEsti!=null)
			{
			string s3=shape.Left.ToString();
			s3+=","+shape.Top.ToString();
			s3+=","+shape.Width.ToString();
			s3+=","+shape.Height.ToString();
			s3+=","+shape.ZOrderPosition.ToString();
			tat.candiEsti.avatar.uarCheat.Add(s3);
			}
		wbox1=new WBox();
	 	wbox1.eat_wbox(shape);
		if(wbox1.s_wbox==null)
			continue;
		// A top under 30% of the chart height counts as upper, and a left past half the width
		// counts as right; e.g. Top 60 on a 300-high chart gives 0.2, which adds the tag.
		if(shape.Top/_vcha.fHeigh_chart<0.3)
			wbox1.sPos_wbox+=" ,상단";
		if(shape.Left/_vcha.fWidth_chart>0.5)
			wbox1.sPos_wbox+=" ,오른쪽";
		if(wbox2==null)
			{
			wbox0=wbox1;
			return;
			}
		if(wbox0!=null)
			{
			// The kept box is scored only while its nWrong is negative, and a later box replaces
			// it only on a strictly lower score, so ties keep the earlier box.
			if(wbox0.nWrong_wbox<0)
				{
				wbox0.nWrong_wbox=Scri.UScri.gnWrong(wbox2.s_wbox,
				wbox0.s_wbox,15);
				}
			wbox1.nWrong_wbox=Scri.UScri.gnWrong(wbox2.s_wbox,
			wbox1.s_wbox,15);
			if(wbox1.nWrong_wbox<wbox0.nWrong_wbox)
				wbox0=wbox1;
			}
		else
			wbox0=wbox1;
		}
	}
}
}
