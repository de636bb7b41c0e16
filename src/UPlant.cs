using System.Data;//for DataSet
using System.Collections;//for ArrayList

using EXC = Microsoft.Office.Interop.Excel;
using EPT = Microsoft.Office.Interop.PowerPoint;
using EXP = Microsoft.Office.Interop.Excel;

namespace WELTERIX
{
	/// <summary>
	/// Has no members yet; only an empty constructor.
	/// </summary>
	public class UPlant
	{
		//----------¼Ó¼º
		public UPlant()
		{}
	}//....class UPlant
}//..namespace
