using Xunit;
using static WELTERIX.Tests.Behind;

namespace WELTERIX.Tests
{
    // Word (.docx) and Hunminjeongeum (.gul) grading through the Word stand-in. None of the samples has
    // web searches: the program credits a search's URL and image only when the candidate gives a URL,
    // so those items score nothing on either side.
    public class WordTests
    {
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
            Assert.Equal("문서작성", Find(root, "표제목 작성", "제목 입력").kobYolk1);  // WordArt read from the flat XML; the candidate's is on two lines
            Wrong(Find(root, "본문 내용 입력", "글자서식"));
            Assert.Equal(209 - 20 - 4, root.nQuot1_divi);
        }

        [Fact]
        public void LeadersMarksHyperlinkAddress()
        {
            var root = Grade(xeSupervise.prometric, xeMutant.leaders, "Word/leaders_key.docx", "Word/leaders_cand.docx");
            Assert.IsType<Wordd.VLandLeader>(tat.r_E.kLanu);
            Assert.Equal("소비자원", Find(root, "문자열 입력(하이퍼링크)").kobYolk1);
            Wrong(Find(root, "하이퍼링크 지정"));
            Assert.Equal(224 - 60 - 8, root.nQuot1_divi);
        }

        [Fact]
        public void ItqMarksTableFontSize()
        {
            var root = Grade(xeSupervise.itq, xeMutant.norm, "Word/itq_key.docx", "Word/itq_cand.docx");
            Assert.IsType<Wordd.itq.VLand>(tat.r_E.kLanu);
            Wrong(Find(root, "표1 작성", "표 전체 글자서식"));
            Assert.Equal("Double", Find(root, "표1 작성", "테두리 선")?.kobYolk1);   // the Borders collection's own attribute
            Assert.False(Find(root, "각주 작성").kb_wrong_divi);   // the same footnote, in 돋움 9
            Assert.Equal(223 - 20 - 4, root.nQuot1_divi);
        }

        [Fact]
        public void JungMarksBodyFontName()
        {
            var root = Grade(xeSupervise.prometric, xeMutant.norm, "Jung/etest_key.gul", "Jung/etest_cand.gul");
            Assert.IsType<Jung.VLand>(tat.r_E.kLanu);
            Assert.True(Find(root, "표제목 작성", "워드아트").kb_Man_divi);  // Hunminjeongeum leaves it to the grader
            Wrong(Find(root, "본문 내용 입력", "글자서식"));
            Assert.Equal(209 - 20 - 4, root.nQuot1_divi);
        }
    }
}
