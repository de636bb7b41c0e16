/*
 * Builds one paragraph's text from a PARALIST XML node and keeps its paragraph and character shape
 * lists alongside the text in s_paul.
 */
using System;
using System.Xml;
using Scri;
using WELTERIX;

namespace WELTERIX.Hang
{
    /// <summary>
    /// 15.3.5. paragraph_text
    /// </summary>
    [Serializable()]
    public class USentence : VPaul
    {
        public string sStyle_sente;
        public int nPos_sente;
        public string sVertAlign;
        public string sBookmark;
        public string sDutmal;
        public Qparashape qparashap = new Qparashape();
        public QCharshape qcharshap = new QCharshape();

        public USentence()
        {
            s_paul = "";
        }

        public override string ToString()
        {
            return s_paul;
        }

        /// <summary>
        /// Needs Qa.landCurr set beforehand. Every child node is passed, together with this
        /// sentence, to that land's eatP, and whatever s_paul holds afterwards is trimmed.
        /// </summary>
        public USentence(XmlNode _noParalist)
        {
            VLand0 kLaen = Qa.landCurr;
            sVertAlign = Qa.gsAttri(_noParalist, "VertAlign");

            s_paul = "";
            foreach (XmlNode noGain in _noParalist)
            {
                kLaen.eatP(noGain, this);
            }

            s_paul = s_paul.Trim();
        }

        /// <summary>
        /// Follows the script's spouse link, casting through UScri0 and UScri, and returns that
        /// script's paragraph as a USentence; it returns null when there is no spouse.
        /// </summary>
        public new USentence gmSpouse_sente()
        {
            if (((UScri0)scri_paul).mSpou_scri == null) return null;
            return (USentence)((UScri)((UScri0)scri_paul).mSpou_scri).paul_scri;
        }
    }
}
