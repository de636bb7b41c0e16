namespace WELTERIX.Wordd
{
using System;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using Scri;


[Serializable]
public class VRow: WELTERIX.VRow
{



/// <summary>
/// Adds no state of its own to the base row.
/// </summary>
public VRow() : base()
{
  } //end of constructor	
  
    
}//end of class
} //end of namespace
