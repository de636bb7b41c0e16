/*
 * Accumulates one group of lines: each eat_lifigu call counts another line and adds its weight and
 * its foreground colour, converted through tatf.gColor, to two CArray collections.
 */
namespace WELTERIX.Powe
{
    using Microsoft.Office.Interop.PowerPoint;

    /// <summary>
    /// 선 정보를 수집
    /// </summary>
    public class ZLineFigu
    {
        public int nCoun_lifigu;
        public CArray carWeight_lifigu = new CArray(true);
        public CArray carColo_lifigu = new CArray(true);

        public ZLineFigu()
        {
        }

        /// <summary>
        /// 선의 색과 두께 수집
        /// </summary>
        public void eat_lifigu(LineFormat _li)
        {
            nCoun_lifigu++;

            TColor colo = tatf.gColor(_li.ForeColor.RGB);

            carColo_lifigu.yAdd_carray(colo);
            carWeight_lifigu.yAdd_carray(_li.Weight);
        }
    }
}
