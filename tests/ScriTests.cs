using Xunit;

namespace WELTERIX.Tests
{
    public class ScriTests
    {
        class Land : VLand { }

        /// <summary>
        /// xUnit builds a new instance for each test, so every Fact starts from a fresh root and
        /// the itq supervisor.
        /// </summary>
        public ScriTests()
        {
            new Land().vbEat_Root();
            tat.xSupervise = xeSupervise.itq;
        }
        static UScri Script(string _s)
        {
            UScri m = new UScri();
            m.u0_scri(_s);
            return m;
        }
        static int Wrong(string _answer, string _typed)
        {
            return Script(_answer).gnWrong_scri(Script(_typed));
        }

        [Fact] public void EqualTextsGiveZero() { Assert.Equal(0, Wrong("가나 다라\n마바", "가나 다라\n마바")); }
        [Fact] public void WrongLetterCountsOne() { Assert.Equal(1, Wrong("가나다라", "가나마라")); }
        [Fact] public void MissingLetterCountsOne() { Assert.Equal(1, Wrong("가나다라", "가나라")); }
        [Fact] public void ExtraLetterCountsOne() { Assert.Equal(1, Wrong("가나다라", "가나다바라")); }
        [Fact] public void SpacingDifferenceCountsOne() { Assert.Equal(1, Wrong("가나 다라", "가나다라")); }
        [Fact] public void ShortUrlTextIsCompared() { Assert.Equal(1, Wrong("http://a", "http://b")); }

        [Fact]
        public void HangulLeftForEachOfTwoIdeographRunsIsNoMistake()
        {
            // The answer is prepared with true and the typed text with false. Hangul standing in
            // for each ideograph run must then count as nothing wrong.
            UScriIdeo answer = new UScriIdeo(), typed = new UScriIdeo();
            answer.u0_scri("가漢나字다");
            answer.u0eat_scri(true);
            typed.u0_scri("가한나자다");
            typed.u0eat_scri(false);
            Assert.Equal(0, answer.gnWrong_scri(typed));
        }

        [Fact]
        public void QuotaDeductsPerMistakeUnlessSpacingSkipped()
        {
            // There are two mistakes, the missing space and the changed last letter: 10 − 2 = 8.
            // Skipping spacing leaves one mistake: 10 − 1 = 9.
            Assert.Equal(8, UScri.gnQuota_scri(Script("가나 다라"), Script("가나다마"), 10, 1, false));
            Assert.Equal(9, UScri.gnQuota_scri(Script("가나 다라"), Script("가나다마"), 10, 1, true));
            Assert.Equal(9, UScri.gnQuota_scri(Script("가나 다라"), Script("가나다마"), 10, -2, false));   // one point per two mistakes
            Assert.Equal(0, UScri.gnQuota_scri(Script("가나 다라"), Script("가나다마"), 1, 1, false));     // floored at 0
        }
    }
}
