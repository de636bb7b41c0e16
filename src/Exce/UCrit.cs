/*
 * The Excel office document marked as the criterion side through kb_Crit.
 */
using System;
namespace WELTERIX.Exce
{
[Serializable]
public class UCrit:UOffice
{
public UCrit():base()
{
kb_Crit=true;
}
 public override void yClose()
	{
	base.yClose();
	}

}
}
