/*
 * Reads a character shape from a CHARSHAPE XML node. This covers size, colors, bold, italic and
 * underline, and also the emphasis mark, the font name and optional outline, shadow and spacing.
 * The font name is looked up through the land's font face list. gsFontEffe_chash and gsFont_chash
 * turn the shape into colon-separated text.
 */
using System;
using System.Xml;
using System.Windows;

namespace WELTERIX.Hang
{	/// <summary>
    /// CHARSHAPE.
    /// </summary>
    [Serializable()]
    public class VCharshape
    {
        public string sSymMark; //강조점.
        public string m_sShadow;
        public string m_sOutline;
        public string m_sRatio_chash;
        public string m_sCharspacing;

        public short m_nName_chash;
        public bool m_bBold;
        public bool m_bItalic;
        public int m_nSzFont;
        public int m_nUnderLine;
        public uint m_nColo_chash;
        public uint m_nColoBack_chash;
        public string m_sFont_chash;

        public VCharshape(XmlNode _node, VLand0 _land)
        {
            m_nName_chash = (short)Qa.gnAttri(_node, "Id");
            this.sSymMark = Qa.gsAttri(_node, "SymMark");
            // SymMark "0" is stored as null, so null means no emphasis mark wherever the field is
            // tested.
            if (sSymMark == "0")
            {
                sSymMark = null;
            }
            this.m_nSzFont = Qa.gnAttri(_node, "Height");
            // Uses integer division by 100, so Height 1000 and Height 1050 both give 10. A missing
            // Height (-1) gives 0.
            this.m_nSzFont /= 100;

            // Missing colors come back from gnColoAttri as 0x00ffffff.
            this.m_nColo_chash = Qa.gnColoAttri(_node, "TextColor");
            this.m_nColoBack_chash = Qa.gnColoAttri(_node, "ShadeColor");

            // Only the presence of the UNDERLINE, ITALIC and BOLD children counts, not their
            // attributes.
            XmlNode no = _node["UNDERLINE"];
            if (no != null)
            {
                m_nUnderLine = 1;
            }
            else
                m_nUnderLine = 0;

            if (_node["ITALIC"] != null)
            {
                this.m_bItalic = true;
            }
            else
                this.m_bItalic = false;

            if (_node["BOLD"] != null)
            {
                this.m_bBold = true;
            }
            else
                this.m_bBold = false;

            // FONTID's Hangul value indexes the font face list from 0, unlike the 1-based border
            // fill and bin data ids. FONTID, RATIO and the face entry must all exist.
            XmlNode noFont = _node["FONTID"];
            int nId = Qa.gnAttri(noFont, "Hangul");
            XmlElement noList = (XmlElement)_land.nodeFontface;
            XmlElement eFont = (XmlElement)noList.ChildNodes[nId];
            this.m_sFont_chash = eFont.Attributes["Name"].Value;

            XmlNode noRatio = _node["RATIO"];
            this.m_sRatio_chash = noRatio.Attributes["Hangul"].Value;

            // OUTLINE, SHADOW and CHARSPACING are optional, and each leaves its field null when
            // absent.
            XmlNode noOutline = _node["OUTLINE"];
            if (noOutline != null)
            {
                this.m_sOutline = noOutline.Attributes["Type"].Value;
            }

            XmlNode noShadow = _node["SHADOW"];
            if (noShadow != null)
            {
                this.m_sShadow = noShadow.Attributes["Type"].Value;
            }

            XmlNode noCharsacing = _node["CHARSPACING"];
            if (noCharsacing != null)
            {
                this.m_sCharspacing = noCharsacing.Attributes["Hangul"].Value;
            }
        }

        public bool kbUnderline
        {
            get
            {
                if (m_nUnderLine > 0) return true;
                return false;
            }
        }

        /// <summary>
        /// Gives, for example, "name:10:진하게". The effects follow the size directly because each one
        /// begins with a colon, and when there are no effects the null string adds nothing.
        /// </summary>
        public string gsFont_chash()
        {
            return this.m_sFont_chash + ":" + this.m_nSzFont.ToString() + gsFontEffe_chash();
        }

        /// <summary>
        /// 폰트의 강조 효과.
        /// </summary>
        public string gsFontEffe_chash()
        {
            // Starts as null, so the method returns null when there are no effects. Each effect
            // adds a colon-prefixed label in a fixed order: shadow type, bold, underline, italic,
            // emphasis mark. For example, bold plus underline gives ":진하게:밑줄".
            string re = null;
            if (this.m_sShadow != null)
            {
                re += ":" + m_sShadow;
            }

            if (this.m_bBold) re += ":진하게";
            
            if (this.m_nUnderLine != 0)
            {
                re += ":밑줄";
            }
            
            if (this.m_bItalic) re += ":기울임꼴";
            
            if (this.sSymMark != null)
            {
                re += ":강조점";
            }
            return re;
        }
    }
}
