/*
 * Per-character unit that records the paragraph and character shapes current when its character is
 * set, and optionally its Hangul decomposition.
 */
using System;
using System.Xml;
using Scri;
using WELTERIX;

namespace WELTERIX.Hang
{
    [Serializable()]
    public class UUnit : WELTERIX.UUnit
    {
        [NonSerialized()]
        public XmlNode xnoChar = null;
        public short nAddrChar = 0; // m_nCharshape
        public VParashape parasha_unit;
        public VCharshape charsha_unit;
        public TKorlet korlet = null;

        public new UUnit mSpous
        {
            get
            {
                return (UUnit)base.mSpouse;
            }
        }

        /// <summary>
        /// Returns 1 when there is no decomposition, and otherwise the TKorlet code count, which is
        /// 2 to 5.
        /// </summary>
        public int gnTtaa_unit
        {
            get
            {
                if (korlet == null) return 1;
                return korlet.nTtaa_korl;
            }
        }

        /// <summary>
        /// Setting the character also snapshots VLand0.vparashapeCurr and VLand0.vcharshapeCurr, so
        /// those statics must already hold the shapes for this character.
        /// </summary>
        public override char kksCh_unit
        {
            set
            {
                base.kksCh_unit = value;
                this.parasha_unit = VLand0.vparashapeCurr;
                this.charsha_unit = VLand0.vcharshapeCurr;
            }
        }

        /// <summary>
        /// 마지막으로 만들어진 것을 말한다.
        /// </summary>
        public bool gbYellow()
        {
            if (this.mSpouse == null) return true;
            return false;
        }

        public void s0korlet()
        {
            // korlet stays null for characters outside the Hangul syllable range.
            korlet = TKorlet.NewKorlet(ch_unit);
        }
    }
}
