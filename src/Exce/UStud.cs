/*
 * The plain UOffice variant that NewStud creates, adding nothing of its own.
 */
using System;
using Microsoft.Office.Interop.Excel;
namespace WELTERIX.Exce
{
[Serializable]
public class UStud:UOffice
{
public UStud():base()
{
}

 }
}
