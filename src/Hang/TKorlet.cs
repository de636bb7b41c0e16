/*
 * Splits a precomposed Hangul syllable into its initial, medial and final parts and compares two
 * syllables part by part. NewKorlet derives the three indexes from the code point. u0_korlet then
 * renumbers them, splits certain codes into a base code plus a second code, and totals the codes
 * in use into nTtaa_korl. gnWrong_korl scores the difference between two syllables as the sum of
 * the TSung.gnWrong_sung scores of the three parts.
 */
namespace WELTERIX.Hang
{
    /// <summary>
    /// 글자가 셋이 합쳐진 것.
    /// </summary>
    [System.Serializable]
    public class TKorlet
    {
        public TSung sungHe = new TSung();
        public TSung sungBo = new TSung();
        public TSung sungTa = new TSung();
        /// <summary>
        /// Holds the sum of knTarr_sung over the three parts, filled once by u0_korlet. It always
        /// lies between 2 and 5, because the initial and the medial each count at least once.
        /// </summary>
        public short nTtaa_korl;

        /// <summary>
        /// 글자(하나의 문자)에 해당하는 자소(글꼴을 만드는 단위)를 만든다.
        /// </summary>
        public static TKorlet NewKorlet(char _ch)
        {
            // Only characters from U+AC00 '가' to U+D7A3 '힣' are decomposed, and anything else
            // gives null.
            if (_ch < '가') return null;
            if (_ch > '힣') return null;

            TKorlet re = new TKorlet();
            // Uses the Unicode layout offset = (initial * 21 + medial) * 28 + final. For example,
            // '각' is offset 1, giving final 1, medial 0 and initial 0. A final of 0 means no
            // final, so sungTa then stays at 0.
            int nn = (int)_ch; nn -= '가';
            int rr = nn % 28;
            if (rr > 0) re.sungTa.n0_sung = (short)rr;
            nn /= 28;
            rr = nn % 21; re.sungBo.n0_sung = (short)rr;
            re.sungHe.n0_sung = (short)(nn / 21);

            // Must run exactly once, after the raw indexes are set. It shifts and splits the
            // indexes and adds to nTtaa_korl, so a second call would change the result.
            re.u0_korlet();
            return re;
        }

        /// <summary>
        /// 두 개의 글자의 차이.
        /// </summary>
        public short gnWrong_korl(TKorlet _m)
        {
            // The result ranges from 0 for identical syllables to 6, with each part contributing
            // 0, 1 or 2.
            short re = 0;
            re += sungHe.gnWrong_sung(_m.sungHe);
            re += sungBo.gnWrong_sung(_m.sungBo);
            re += sungTa.gnWrong_sung(_m.sungTa);
            return re;
        }

        /// <summary>
        /// 자소에 번호를 부여한다.
        /// </summary>
        void u0_korlet()
        {
            // The initial and medial are shifted up by one so that 0 can mean "absent" for all
            // three parts. The final needs no shift, because its index 0 already means none.
            this.sungHe.n0_sung++;

            this.sungBo.n0_sung++;
            short cc = this.sungBo.n0_sung;
            // Certain medial codes are stored as a base code in n0_sung plus a second code in
            // n1_sung; for example, code 10 becomes base 9 with second 1. This lets medials that
            // share a base score as a partial match in gnWrong_sung.
            if (cc == 10)
            {
                this.sungBo.n0_sung = 9;
                this.sungBo.n1_sung = 1;
            }
            else if (cc == 11)
            {
                this.sungBo.n0_sung = 9;
                this.sungBo.n1_sung = 2;
            }
            else if (cc == 12)
            {
                this.sungBo.n0_sung = 9;
                this.sungBo.n1_sung = 21;
            }
            else if (cc == 15)
            {
                this.sungBo.n0_sung = 14;
                this.sungBo.n1_sung = 5;
            }
            else if (cc == 16)
            {
                this.sungBo.n0_sung = 14;
                this.sungBo.n1_sung = 6;
            }
            else if (cc == 17)
            {
                this.sungBo.n0_sung = 14;
                this.sungBo.n1_sung = 21;
            }
            else if (cc == 20)
            {
                this.sungBo.n0_sung = 19;
                this.sungBo.n1_sung = 21;
            }

            // Certain final codes are likewise rewritten to a base code, mostly with a second
            // code. Codes with no case keep their value.
            short tt = this.sungTa.n0_sung;
            switch (tt)
            {
                case 3:
                    this.sungTa.n0_sung = 1;
                    this.sungTa.n1_sung = 19;
                    break;
                case 5:
                    this.sungTa.n0_sung = 4;
                    this.sungTa.n1_sung = 22;
                    break;
                case 6:
                    this.sungTa.n0_sung = 4;
                    this.sungTa.n1_sung = 27;
                    break;
                case 9:
                    this.sungTa.n0_sung = 8;
                    this.sungTa.n1_sung = 1;
                    break;
                case 10:
                    this.sungTa.n0_sung = 8;
                    this.sungTa.n1_sung = 16;
                    break;
                case 11:
                    this.sungTa.n0_sung = 8;
                    break;
                case 12:
                    this.sungTa.n0_sung = 8;
                    this.sungTa.n1_sung = 19;
                    break;
                case 13:
                    this.sungTa.n0_sung = 8;
                    this.sungTa.n1_sung = 25;
                    break;
                case 14:
                    this.sungTa.n0_sung = 8;
                    this.sungTa.n1_sung = 26;
                    break;
                case 15:
                    this.sungTa.n0_sung = 8;
                    this.sungTa.n1_sung = 27;
                    break;
                case 18:
                    this.sungTa.n0_sung = 17;
                    this.sungTa.n1_sung = 19;
                    break;
            }
            // Each part adds up to 2. For example, '각' gives 1 + 1 + 1 = 3 and '가' gives 1 + 1 + 0
            // = 2.
            this.nTtaa_korl += this.sungHe.knTarr_sung;
            this.nTtaa_korl += this.sungBo.knTarr_sung;
            this.nTtaa_korl += this.sungTa.knTarr_sung;
        }

        /// <summary>
        /// 글자(character)의 구성요소.
        /// </summary>
        [System.Serializable]
        public class TSung
        {
            public short n0_sung = 0;
            public short n1_sung = 0;

            /// <summary>
            /// Counts the codes this part uses: 0 when absent, 1 with only a base code, and 2 when
            /// a second code is also set.
            /// </summary>
            public short knTarr_sung
            {
                get
                {
                    if (n0_sung == 0)
                    {
                        return 0;
                    }
                    if (n1_sung == 0)
                    {
                        return 1;
                    }
                    return 2;
                }
            }

            /// <summary>
            /// 두 자소의 차이.
            /// </summary>
            public short gnWrong_sung(TKorlet.TSung _m)
            {
                // Scores 0 when both codes match and 1 when the base codes match or a code of one
                // part equals a code of the other; otherwise it scores 2. For example, base 9 with
                // second 1 against base 9 with second 2 scores 1. A one-code final against an
                // absent final also scores 1, because its empty second code equals the other's 0
                // base.
                if(this.n0_sung == _m.n0_sung)
                {
                    if(this.n1_sung == _m.n1_sung)
                    {
                        return 0;
                    }
                    return 1;
                }
                if (this.n1_sung != 0 && this.n1_sung == _m.n1_sung) return 1;
                if (this.n1_sung == _m.n0_sung) return 1;
                if (this.n0_sung == _m.n1_sung) return 1;                
                return 2;
            }
        }
    }
}
