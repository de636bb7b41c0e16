/*
 * Declares an empty serializable class with no members.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.rendabex {
 [Serializable]
 public class VWorksheet {
  }
 }
