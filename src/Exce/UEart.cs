/*
 * Owns the Excel application instance that the program shares, reached through the static zw
 * accessor, and creates the office and land objects for each run. makeAppli starts Excel before a
 * workbook is opened, and endAppli quits it. NewLand picks a VLand subclass from the supervising
 * mode.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
namespace WELTERIX.Exce
{
public class UEart:WELTERIX.UEart
{

public Microsoft.Office.Interop.Excel._Application  x_applic;

public System.Collections.ArrayList ra_worksSeri=
new System.Collections.ArrayList( );


public static UEart zw
	{get{ return (UEart)tat.r_E;} }
  public UEart():base()
	{
	}

public void makeAppli()
	{
	try{
	// Starts Excel. If that fails, Excel cannot be created, so the program flags itself and exits.
	x_applic=new Microsoft.Office.Interop.Excel.Application();
	// With alerts off, Excel shows no dialogs that would stop the automated calls.
	x_applic.DisplayAlerts=false;
	}
	catch{
	MessageBox.Show("엑셀이 설치되어 있지 않습니다");
	tat.kb_pirate=true;
	System.Windows.Forms.Application.Exit();
	}
	}

public override void Init_eart()
	{

	}
public override  bool kbSandGlass
	{set{if(kb_eating==value)
		return;
	base.kbSandGlass=value;

	  }
	}
public override void NewStud()
	{
	kStud=new UStud();
	base.NewStud();
	}
public override void NewCrit()
	{
	kCrit=new UCrit();
	base.NewCrit();
	}
 /// <summary>
 /// Hides the base property behind a typed view; the getter casts, so it relies on a UStud being
 /// stored, as NewStud does.
 /// </summary>
 public new UStud kStud
	{
	get{return (UStud)base.kStud;}
	set{base.kStud=value;}
	}
 public new UCrit kCrit
	{
	get{return (UCrit)base.kCrit;}
	set{base.kCrit=value;}
	}
 public override WELTERIX.VLand  NewLand( bool _bCrit)
	{
	if(tat.xSupervise==xeSupervise.diat)
		return new WELTERIX.Exce.diat.VLand();
	if(tat.xSupervise==xeSupervise.itq)
		return new WELTERIX.Exce.itq.VLand();
	if(tat.xSupervise==xeSupervise.korcham)
		return new WELTERIX.Exce.rendabex.VLand();
	if(tat.xSupervise==xeSupervise.korcham2)
		return new WELTERIX.Exce.rendabex.VLand();
	if(tat.xSupervise==xeSupervise.korcham3)
		return new WELTERIX.Exce.rendabex.VLand();
	if(tat.kbLeaders==true)
		return new VLandLeader(   );
	return new VLand(  );
	}

public void endAppli()
	{
	// Any failure during Quit is ignored, and in that case x_applic keeps its reference.
	try{
	if(x_applic!=null)
		{
		x_applic.Quit();
		x_applic=null;
		}
	}
	catch{
	}
	}
public override void vOnQuit()
	{
	base.vOnQuit();
	}
}
}
