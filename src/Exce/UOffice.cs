/*
 * Opens the land's file as a read-only Excel workbook and closes it again, starting Excel before
 * the open and quitting it on close. u0_Office shows a message and returns false when the workbook
 * cannot be opened.
 */
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
namespace WELTERIX.Exce
{
 public  class UOffice: WELTERIX.UOffice
{
public Microsoft.Office.Interop.Excel.Workbook x_workb;

public override void yClose()
	{
	if(x_workb!=null)
		{
		// Closes without saving changes.
		x_workb.Close(false, null, false);
		x_workb=null;
		}
	UEart.zw.endAppli();
	base.yClose();
	}
public override bool u0_Office()
	{
	UEart.zw.makeAppli();
	try{
	x_workb=Qa.eart.x_applic.Workbooks.Open(
	kLand_offi.naFil,// _FileName: 
	Missing.Value,//_UpdateLinks: 
	true,//_ReadOnly: 
	Missing.Value,//_Format: 
	Missing.Value,//_Password, 
	Missing.Value,//_WriteResPassword: 
	false,//_IgnoreReadOnlyRecommended: , 
true,//_Origin
Missing.Value,//_Delimiter
false,//_Editable
Missing.Value
	);
	}
	catch
		{
		x_workb=null;
		}
	if(x_workb==null)
		{
		System.Windows.Forms.MessageBox.Show("엑셀 파일을 읽지 못했습니다");
		return false;
		}
	return true;
	}


}
}
