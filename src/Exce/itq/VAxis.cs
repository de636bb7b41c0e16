/*
 * Adds nothing to ZAxis; VChart.NewAxis returns it as the chart's axis type.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.itq {
 [Serializable]
 public class VAxis : ZAxis {
  }
 }
