using System.Linq;
using Xunit;

namespace WELTERIX.Tests
{
    // Word (.docx) and Hunminjeongeum (.gul) grading through the Word stand-in. None of the samples has
    // web searches: the program credits a search's URL and image only when the candidate gives a URL,
    // so those items score nothing on either side.
    public class WordTests
    {
        static TDivi Grade(xeSupervise sup, xeMutant mut, string key, string cand)
        {
            tat.xSupervise = sup; tat.xMutant = mut;
            Qaa.vInit_qa(true);
            Behind.Window();
            tat.sun.NewEart(Behind.Data(key));
            tat.r_E.s0Crit(Behind.Data(key), true);
            tat.r_E.s2Stud(Behind.Data(cand));
            return tat.r_E.kLanu.kRooc_Root.divi0_Land;
        }

        // The item reached by names, each looked for below the one before.
        static TDivi Item(TDivi d, params string[] names)
        {
            foreach (var n in names) d = Below(d).First(x => x.s0_divi == n);
            return d;
        }
        static System.Collections.Generic.IEnumerable<TDivi> Below(TDivi d) =>
            d.ram_divi.Cast<TDivi>().SelectMany(c => new[] { c }.Concat(Below(c)));

        static void Wrong(TDivi d)
        {
            Assert.True(d.kb_wrong_divi);
            Assert.True(d.nQuot1_divi < d.nQuot_divi);
        }

        [Fact]
        public void ETestMarksBodyFontSize()
        {
            var root = Grade(xeSupervise.prometric, xeMutant.norm, "Word/etest_key.docx", "Word/etest_cand.docx");
            Assert.IsType<Wordd.VLand>(tat.r_E.kLanu);
            Assert.Equal("문서작성", Item(root, "표제목 작성", "제목 입력").kobYolk1);  // WordArt read from the flat XML
            Wrong(Item(root, "본문 내용 입력", "글자서식"));
            Assert.Equal(207 - 20 - 4, root.nQuot1_divi);
        }

        [Fact]
        public void LeadersMarksHyperlinkAddress()
        {
            var root = Grade(xeSupervise.prometric, xeMutant.leaders, "Word/leaders_key.docx", "Word/leaders_cand.docx");
            Assert.IsType<Wordd.VLandLeader>(tat.r_E.kLanu);
            Assert.Equal("소비자원", Item(root, "문자열 입력(하이퍼링크)").kobYolk1);
            Wrong(Item(root, "하이퍼링크 지정"));
            Assert.Equal(224 - 60 - 8, root.nQuot1_divi);
        }

        [Fact]
        public void ItqMarksTableFontSize()
        {
            var root = Grade(xeSupervise.itq, xeMutant.norm, "Word/itq_key.docx", "Word/itq_cand.docx");
            Assert.IsType<Wordd.itq.VLand>(tat.r_E.kLanu);
            Wrong(Item(root, "표1 작성", "표 전체 글자서식"));
            Assert.Equal(221 - 20 - 4, root.nQuot1_divi);
        }

        [Fact]
        public void JungMarksBodyFontName()
        {
            var root = Grade(xeSupervise.prometric, xeMutant.norm, "Jung/etest_key.gul", "Jung/etest_cand.gul");
            Assert.IsType<Jung.VLand>(tat.r_E.kLanu);
            Assert.True(Item(root, "표제목 작성", "워드아트").kb_Man_divi);  // Hunminjeongeum leaves it to the grader
            Wrong(Item(root, "본문 내용 입력", "글자서식"));
            Assert.Equal(207 - 20 - 4, root.nQuot1_divi);
        }
    }
}
