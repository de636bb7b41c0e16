/*
 * Collects the footnotes of one land into parallel CArray lists and writes grading entries from
 * them. eat_footnote adds position, text, font and line width for each footnote, and eatAutonum
 * adds the number and numbering type. rinDe_footnote and drink_footnote hand the lists to TDivi
 * entries. When there is a root land, each text is trimmed against the root's footnote at the same
 * index, so both lands' footnotes must be read in the same order.
 */
using System;
using System.Xml;
using System.Collections;
using Scri;
using AxHWPCONTROLLib;

namespace WELTERIX.Hang
{
    /// <summary>
    /// 각주.
    /// </summary>
    [Serializable()]
    public class VFootnote
    {
        /// <summary>
        /// Holds the parsed sentences, one per eat_footnote call, in the order they are read.
        /// </summary>
        public ArrayList aaUsent = new ArrayList();
        public CArray caPos_footnote = new CArray();
        public CArray caText_footnote = new CArray();
        public CArray caType_footnote = new CArray(true);
        public CArray caNumber_footnote = new CArray();
        public CArray caFont_footnote = new CArray();
        public CArray caFontSize_footnote = new CArray();
        public CArray footLine = new CArray();

        public VFootnote()
        {
            // The flags are set before anything is added. caPos_footnote and caText_footnote get
            // the same two flags, and caText_footnote also gets kb_trimText.
            caPos_footnote.kb_proliferate = true;
            caPos_footnote.kb_sharePoint = true;

            caText_footnote.kb_proliferate = true;
            caText_footnote.kb_sharePoint = true;
            caText_footnote.kb_trimText = true;

            caNumber_footnote.kb_proliferate = true; 
            caFont_footnote.kb_proliferate = true;
            caFontSize_footnote.kb_proliferate = true;
            footLine.kb_lumpPrev = true;
        }

        /// <summary>
        /// 각주.
        /// </summary>
        public void eat_footnote(XmlNode nod, VLand _land)
        {
            string po = _land.gsPosFootnote();
            caPos_footnote.yAdd_carray(po);

            USentence sente = new USentence(nod["PARALIST"]);
            aaUsent.Add(sente);

            VLand kRoot = (VLand)_land.kRooc_Root;
            string sCompare = null;
            if(kRoot == null)
            {
                // With no root land, the text is trimmed against its own position.
                sCompare = po;
            }
            else
            {
                VFootnote oFilenotRoot = kRoot.footnote;
                // The number of texts already added is this footnote's 0-based index, so the third
                // footnote reads the root's caPos_footnote[2]. If the root has fewer footnotes,
                // sCompare stays null.
                int nn = caText_footnote.Count; // previous number
                int nRootCount = oFilenotRoot.caPos_footnote.Count;
                if (nn < nRootCount)
                {
                    sCompare = (string)oFilenotRoot.caPos_footnote[nn];
                }
            }
            caText_footnote.yAdd_carray(tatf.gsTrimFootnote(sente.s_paul, sCompare));

            // Author's font.
            caFont_footnote.yAdd_carray(sente.qcharshap.gFont());

            // Line width.
            footLine.yAdd_carray(VLand0.footLine);
        }

        public void eatAutonum(XmlNode nod, VLand _land)
        {
            // Numbering.
            caNumber_footnote.yAdd_carray(Qa.gsAttri(nod, "Number"));

            // Align Char.
            XmlNode noAuto = Qa.gNodeDaug(nod, "AUTONUMFORMAT");         // Load node : AUTONUMFORMAT
            // A Type of UserChar gets its character appended, as in "UserChar:*".
            string _sAlign = Qa.gsAttri(noAuto, "Type");
            if (_sAlign == "UserChar")
            {
                _sAlign += ":" + Qa.gsAttri(noAuto, "UserChar");
            }
            caType_footnote.yAdd_carray(_sAlign);
        }

        public void rinDe_footnote(TDivi _di)
        {
            TDivi di1 = _di.prow("각주 작성할 위치");
            di1.ko_divi = this.caPos_footnote;

            TDivi di2 = _di.prow("글꼴");
            di2.ko_divi = this.caFont_footnote;
        }

        /// <summary>
        /// 각주의 종류.
        /// </summary>
        public virtual void drink_footnote()
        {
            // Builds the footnote section under VLand.bob: position and content entries first. A
            // sibling of the content entry holds the character format, with a font row beneath it
            // and a type entry as its own sibling. The quotas are 6, 6, 8 and 2.
            VLand.bob.ggDivi(1, 4, "각주 작성");

            // 10-1
            TDivi wan = VLand.bob.ggDivi(1, 4, 0, "각주 작성할 위치");
            wan.knQuota = 6;
            wan.ko_divi = this.caPos_footnote;

            // 10-2
            TDivi di2 = VLand.bob.ggDivi(1, 4, 1, "각주 내용");
            // nScript is set to 1 on the content entry only.
            di2.nScript = 1;

            di2.knQuota = 6;
            di2.ko_divi = this.caText_footnote;

            // 10-2-2
            TDivi di2_2 = di2.ggmSister("글자서식/유형");
            di2_2.knQuota = 8;

            // 10-2-2-1
            TDivi di2_2_1 = di2_2.prow("글꼴");
            di2_2_1.ko_divi = this.caFont_footnote;

            // 10-2-3
            TDivi di2_3 = di2_2.ggmSister("유형");
            di2_3.knQuota = 2;
            di2_3.ko_divi = this.caType_footnote;
        }
    }
}
