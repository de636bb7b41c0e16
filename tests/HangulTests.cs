using Xunit;
using static WELTERIX.Tests.Behind;

namespace WELTERIX.Tests
{
    /// <summary>
    /// Each Hangul grader reads a key and a candidate (HWPML under .hwp, tests/data/Hangul) through
    /// the program's own path; every candidate holds one mistake (the e-Test one two).
    /// </summary>
    public class HangulTests
    {
        static TDivi Grade(xeSupervise _sup, xeMutant _mut, string _key, string _cand) =>
            Behind.Grade(_sup, _mut, "Hangul/" + _key, "Hangul/" + _cand);

        [Fact]
        public void ETestCountsTypoInBodyText()
        {
            TDivi root = Grade(xeSupervise.prometric, xeMutant.norm, "etest_key.hwp", "etest_cand.hwp");
            TDivi wrong = Find(root, "본문 내용 입력", "내용입력");
            Assert.True(wrong.kb_wrong_divi);
            Assert.Equal(29, wrong.nQuot1_divi);
            Assert.False(Find(root, "용지 설정 및 여백 설정").kb_wrong_divi);
            Assert.False(Find(root, "각주 작성").kb_wrong_divi);   // the same footnote, in 돋움 9
            Assert.Equal(2, Find(root, "각주 작성", "유형").nQuot_divi);   // the numbering type, beside 글자서식/유형
            Assert.True(Find(root, "셀 내부 지정", "글자색").kb_wrong_divi);   // the shaded header's text is red, not black
            // The search answers need URLs and captures, which the sample has not: 20 points; the
            // red header costs the 6 of 셀 내부 지정.
            Assert.Equal("207/234", root.ksTotal0);
        }

        [Fact]
        public void ItqMarksWrongFontOfKoreanParagraph()
        {
            TDivi root = Grade(xeSupervise.itq, xeMutant.norm, "itq_key.hwp", "itq_cand.hwp");
            TDivi wrong = Find(root, "한글", "글자모양");
            Assert.True(wrong.kb_wrong_divi);
            Assert.Equal(0, wrong.nQuot1_divi);
            Assert.Equal(10, Find(root, "한글", "내용").nQuot1_divi);
            Assert.Equal("265/270", root.ksTotal0);
        }

        [Fact]
        public void ItqMarksMissingChart()
        {
            // The key has a chart (an OLE object); the candidate, the plain ITQ key, has none.
            TDivi root = Grade(xeSupervise.itq, xeMutant.norm, "itq_chart_key.hwp", "itq_key.hwp");
            AssertWrong(Find(root, "차트"));
            Assert.False(Find(root, "글맵시", "크기").kb_wrong_divi);   // the chart is no word art
        }

        [Fact]
        public void DiatMarksWrongPageBorder()
        {
            TDivi root = Grade(xeSupervise.diat, xeMutant.norm, "diat_key.hwp", "diat_cand.hwp");
            TDivi wrong = Find(root, "테두리", "테두리 설정");
            Assert.True(wrong.kb_wrong_divi);
            Assert.Equal(0, wrong.nQuot1_divi);
            Assert.Equal(0, Find(root, "기본", "내용").nQuot1_divi);
            Assert.Equal("161/164", root.ksTotal0);
        }

        [Fact]
        public void LeadersMarksWrongMargin()
        {
            TDivi root = Grade(xeSupervise.prometric, xeMutant.leaders, "leaders_key.hwp", "leaders_cand.hwp");
            TDivi wrong = Find(root, "과제1-1, 용지 설정 지정하기");
            Assert.True(wrong.kb_wrong_divi);
            Assert.Equal(0, wrong.nQuot1_divi);
            Assert.True(Find(root, "과제1-1, 용지 설정 지정하기", "여백 설정").kb_wrong_divi);
            Assert.Equal(30, Find(root, "과제2-2", "내용입력").nQuot1_divi);
            // Lost besides the margin: the search answers' URLs and captures (30), and 정보검색1 (8),
            // whose slot 0,0 the base land's paper item also takes.
            Assert.Equal("136/184", root.ksTotal0);
        }
    }
}
