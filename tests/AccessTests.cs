using Xunit;

namespace WELTERIX.Tests
{
    // Access answer keys come as a pair, <name>_정답.accdb (answer) and <name>_문제.accdb (question).
    public class AccessTests
    {
        static TDivi Grade(xeSupervise body, string key, string cand)
        {
            tat.xSupervise = body;
            Qaa.vInit_qa(true);
            Behind.Window();
            tat.sun.NewEart(Behind.Data(key));
            tat.r_E.s0Crit(Behind.Data(key), true);
            tat.r_E.s2Stud(Behind.Data(cand));
            return tat.r_E.kLanu.kRooc_Root.divi0_Land;
        }

        static TDivi Find(TDivi d, string name)
        {
            if (d.s0_divi == name) return d;
            foreach (TDivi c in d.ram_divi)
                if (Find(c, name) is TDivi f) return f;
            return null;
        }

        [Fact]
        public void ItqMarksTheRelationWithoutCascadeUpdateWrong()
        {
            TDivi root = Grade(xeSupervise.itq, "Access/itq_정답.accdb", "Access/itq_cand.accdb");
            Assert.IsType<Acce.itq.VLand>(tat.r_E.kLanu);
            Assert.Equal(95, root.nQuot_divi);
            Assert.Equal(90, root.nQuot1_divi);
            Assert.True(Find(Find(root, "관계"), "속성").kb_wrong_divi);
            Assert.Equal(25, Find(root, "대여현황").nQuot1_divi);
        }

        [Fact]
        public void ChamberMarksTheFormWithNavigationButtonsWrong()
        {
            TDivi root = Grade(xeSupervise.korcham, "Access/korcham_정답.accdb", "Access/korcham_cand.accdb");
            Assert.IsType<Acce.VLand>(tat.r_E.kLanu);
            Assert.Equal(95, root.nQuot_divi);
            Assert.Equal(89, root.nQuot1_divi);
            TDivi form = Find(root, "회원관리");
            Assert.True(form.kb_wrong_divi);
            Assert.Equal(0, form.nQuot1_divi);
            Assert.Equal(3, Find(root, "회원관리:txt이름").mom.nQuot1_divi);
        }
    }
}
