using System.Linq;
using Xunit;
using static WELTERIX.Tests.Behind;

namespace WELTERIX.Tests
{
    /// <summary>
    /// Each PowerPoint grader scores its sample candidate (tests/data/PowerPoint) against its key
    /// through the program's own path; every candidate holds one mistake.
    /// </summary>
    public class PowerPointTests
    {
        static TDivi Grade(xeSupervise _body, xeMutant _mutant, string _name) =>
            Behind.Grade(_body, _mutant, "PowerPoint/" + _name + "_key.pptx", "PowerPoint/" + _name + "_cand.pptx");

        [Fact]
        public void ETestLandMarksWrongLayout()
        {
            TDivi root = Grade(xeSupervise.prometric, xeMutant.norm, "etest");
            Assert.IsType<Powe.VLand>(tat.r_E.kLanu);
            Assert.Equal(205, root.nQuot_divi);
            Assert.Equal(200, root.nQuot1_divi);
            AssertWrong(Find(Find(root, "슬라이드2 작성 및 기능설정"), "슬라이드 레이아웃 지정"));
            // Slide 4's figures make its arrangement and the slide firm, so slide 3 is not read into it.
            Assert.Equal("Ok", Find(root, "슬라이드4 작성 및 기능설정", "배열").answe.ob_answe);
        }

        [Fact]
        public void ItqLandMarksWrongFontSize()
        {
            TDivi root = Grade(xeSupervise.itq, xeMutant.norm, "itq");
            Assert.IsType<Powe.itq.VLand>(tat.r_E.kLanu);
            Assert.Equal(100, root.nQuot_divi);
            Assert.Equal(92, root.nQuot1_divi);
            AssertWrong(Find(Find(root, "글자있는 도형"), "크기"));
            // A picture on the slide layout has no text frame and is read as a picture.
            Assert.Equal("그림", ((Powe.itq.VLand)tat.r_E.kLanu).master_land.Cast<Powe.Lurid>().Single().type);
        }

        [Fact]
        public void ItqLandScoresPictureAndLaterShapes()
        {
            // A picture has no text frame; it and the text shape after it are both scored.
            TDivi root = Grade(xeSupervise.itq, xeMutant.norm, "itq_picture");
            Assert.False(Find(root, "그림", "크기").kb_wrong_divi);
            Assert.False(Find(root, "글자있는 도형", "크기").kb_wrong_divi);
        }

        [Fact]
        public void DiatLandMarksWrongPictureSize()
        {
            TDivi root = Grade(xeSupervise.diat, xeMutant.norm, "diat");
            Assert.IsType<Powe.diat.VLand>(tat.r_E.kLanu);
            Assert.Equal(119, root.nQuot_divi);
            Assert.Equal(109, root.nQuot1_divi);
            AssertWrong(Find(Find(root, "그림"), "크기"));
            // The key's chart font is underlined and its legend in italics; the candidate's are not.
            AssertWrong(Find(root, "차트", "글꼴"));
            AssertWrong(Find(root, "차트", "범례", "글꼴"));
            // The slide master's own shape (placeholders aside) fills the master's items.
            Assert.Equal("정보기술자격, ", Find(root, "슬라이드 마스터", "텍스트").answe.ob_answe);
            // A picture on the master has no text frame and adds no text.
            Assert.False(Find(root, "슬라이드 마스터", "도형 타입").kb_wrong_divi);
        }

        [Fact]
        public void LeadersLandMarksWrongLineSpacing()
        {
            TDivi root = Grade(xeSupervise.prometric, xeMutant.leaders, "leader");
            Assert.IsType<Powe.VLandLeader>(tat.r_E.kLanu);
            Assert.Equal(126, root.nQuot_divi);
            Assert.Equal(120, root.nQuot1_divi);
            AssertWrong(Find(root, "줄간격"));
        }
    }
}
