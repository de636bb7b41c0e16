/*
 * Reads a caption: its side from the Side attribute and its text from the PARALIST, with
 * sNumbe_caption appended.
 */
using System;
using System.Xml;
using System.Windows;

namespace WELTERIX.Hang
{
    /// <summary>
    /// 12.5 Caption.
    /// </summary>
    [Serializable()]
    public class VCaption
    {
        /// <summary>
        /// Points at the caption being parsed while its PARALIST is read, and is reset to null
        /// after each eat_caption.
        /// </summary>
        public static VCaption mCurr_caption = null; // Inplicit

        public string s_caption = null;
        public string sNumbe_caption;
        public string sPosi_caption;
        public USentence sente_caption;

        /// <summary>
        /// 캡션.
        /// </summary>
        public void eat_caption(XmlNode _no)
        {
            mCurr_caption = this;
            this.sPosi_caption = _no.Attributes["Side"].Value;

            XmlNode no = (XmlNode)_no["PARALIST"];
            this.sente_caption = new USentence(no);

            // sNumbe_caption is appended as it stands once the paragraph has been read, and a null
            // value adds nothing.
            this.s_caption = this.sente_caption.s_paul + this.sNumbe_caption;
            VCaption.mCurr_caption = null; // Inplicit
        }
    }
}
