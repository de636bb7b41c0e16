using Xunit;
using static WELTERIX.Tests.Behind;

namespace WELTERIX.Tests
{
    /// <summary>
    /// Each Excel grader scores its sample candidate (tests/data/Excel) through the program's own
    /// path, on the Excel stand-in; each candidate holds one wrong result (DIAT's two, ITQ's four).
    /// </summary>
    public class ExcelTests
    {
        static void Check(TDivi root, int total, int max, string wrong)
        {
            Assert.Equal(max, root.nQuot_divi);
            Assert.Equal(total, root.nQuot1_divi);
            AssertWrong(Find(root, wrong));
        }

        [Fact] public void ETest() => Check(Grade(xeSupervise.prometric, xeMutant.norm, "Excel/etest_key.xlsx", "Excel/etest_cand.xlsx"), 192, 212, "함수1");
        [Fact] public void Itq()
        {
            TDivi root = Grade(xeSupervise.itq, xeMutant.norm, "Excel/itq_key.xlsx", "Excel/itq_cand.xlsx");
            Check(root, 359, 500, "함수");
            // The candidate's chart title has no fill (its chart still counts), and no cell has validation.
            AssertWrong(Find(root, "[제 4 작업] 그래프", "채우기"));
            AssertWrong(Find(root, "유효성 검사 - 영역"));
        }
        [Fact]
        public void Diat()
        {
            TDivi root = Grade(xeSupervise.diat, xeMutant.norm, "Excel/diat_key.xlsx", "Excel/diat_cand.xlsx");
            Check(root, 58, 80, "함수");
            AssertWrong(Find(root, "범례", "글꼴"));   // the key's legend is in italics, the candidate's not
        }
        [Fact] public void Korcham() => Check(Grade(xeSupervise.korcham, xeMutant.norm, "Excel/korcham_key.xlsx", "Excel/korcham_cand.xlsx"), 45, 55, "[C3:C3]");
        [Fact] public void Korcham2()
        {
            TDivi root = Grade(xeSupervise.korcham2, xeMutant.norm, "Excel/korcham2_key.xlsx", "Excel/korcham2_cand.xlsx");
            Check(root, 50, 70, "[D3:D3]");
            // The camera picture is graded even though a text box follows it on the sheet.
            Assert.False(Find(root, "카메라").kb_wrong_divi);
            Assert.Null(Find(root, "테이블 값"));
        }
        [Fact] public void Leaders() => Check(Grade(xeSupervise.prometric, xeMutant.leaders, "Excel/leader_key.xlsx", "Excel/leader_cand.xlsx"), 308, 400, "과제1-5, 함수");
    }
}
