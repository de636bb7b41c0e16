using Xunit;
using static WELTERIX.Tests.Behind;

namespace WELTERIX.Tests
{
    // Access answer keys come as a pair, <name>_정답.accdb (answer) and <name>_문제.accdb (question).
    public class AccessTests
    {
        [Fact]
        public void ItqMarksTheRelationWithoutCascadeUpdateAndTheFieldFormatWrong()
        {
            // Grading the key against itself must take the full 95; otherwise the key loses points
            // and the candidate's deductions below mean nothing.
            Assert.Equal(95, Grade(xeSupervise.itq, xeMutant.norm, "Access/itq_정답.accdb", "Access/itq_정답.accdb").nQuot1_divi);
            TDivi root = Grade(xeSupervise.itq, xeMutant.norm, "Access/itq_정답.accdb", "Access/itq_cand.accdb");
            // The itq supervisor must grade with the itq-specific land, not the general Acce.VLand
            // used for korcham.
            Assert.IsType<Acce.itq.VLand>(tat.r_E.kLanu);
            Assert.Equal(95, root.nQuot_divi);
            // nQuot_divi holds the points on offer and nQuot1_divi those taken, so 95 − 86 = 9
            // points are lost.
            Assert.Equal(86, root.nQuot1_divi);
            Assert.True(Find(Find(root, "관계"), "속성").kb_wrong_divi);
            Assert.True(Find(root, "형식 속성", "회원:가입일:").kb_wrong_divi);
            Assert.Equal(25, Find(root, "대여현황").nQuot1_divi);
        }

        [Fact]
        public void ChamberMarksTheFormWithNavigationButtonsAndTheMissingImportWrong()
        {
            Assert.Equal(95, Grade(xeSupervise.korcham, xeMutant.norm, "Access/korcham_정답.accdb", "Access/korcham_정답.accdb").nQuot1_divi);
            TDivi root = Grade(xeSupervise.korcham, xeMutant.norm, "Access/korcham_정답.accdb", "Access/korcham_cand.accdb");
            Assert.IsType<Acce.VLand>(tat.r_E.kLanu);
            Assert.Equal(95, root.nQuot_divi);
            Assert.Equal(84, root.nQuot1_divi);
            Assert.Equal(0, Find(root, "외부 데이터 가져오기, 테이블 생성").nQuot1_divi);
            TDivi form = Find(root, "회원관리");
            Assert.True(form.kb_wrong_divi);
            Assert.Equal(0, form.nQuot1_divi);
            // The text box's points are kept on its parent node, not on the box.
            Assert.Equal(3, Find(root, "회원관리:txt이름").mom.nQuot1_divi);
        }
    }
}
