/*
 * Captures a text shape's paragraphs and writes their content, fonts, line spacing and bullets
 * into scoring nodes. eat_textBul has to run first: it keeps the shape's text range and wraps each
 * non-blank paragraph in a WPara. drin_textBul then reads these WPara objects and splits font
 * sizes and bullet settings by indent level.
 */
using System;
using System.Collections;


using TDiviTree = System.Collections.Generic.LinkedList<WELTERIX.TDivi>;
using TDiviOder = System.Collections.Generic.LinkedListNode<WELTERIX.TDivi>;
using PP = Microsoft.Office.Interop.PowerPoint;
using Core = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VTextBullet
    {
        public string s_textBul;

        /// <summary>
        /// The COM text range is not serialized, so it exists only in the session that read it.
        /// </summary>
        [NonSerialized]
        public PP.TextRange teran_bull;

        public ArrayList raPara_textBul = new ArrayList();

        /// <summary>
        /// Returns false when the frame has no text or its text is blank after trimming;
        /// raPara_textBul then stays empty.
        /// </summary>
        public bool eat_textBul(PP.Shape _sh)
        {
            if (_sh.TextFrame.HasText != Core.MsoTriState.msoTrue) { return false; }
            teran_bull = _sh.TextFrame.TextRange;

            s_textBul = teran_bull.Text.Trim();
            if (s_textBul.Length < 1) { return false; }

            int nPara = 1; // 시작 단락 번호
            // Paragraphs are fetched one at a time from index 1, and the loop ends at the first
            // index that yields empty text; paragraphs holding only whitespace are skipped without
            // being wrapped.
            while (true)
            {
                PP.TextRange para = teran_bull.Paragraphs(nPara++, 1);
                string sPara = para.Text;

                if (sPara.Length < 1) { break; }
                sPara = sPara.Trim();
                if (sPara.Length < 1) { continue; }

                WPara wpara = new WPara(para);
                raPara_textBul.Add(wpara);
            }
            return true;
        }

        // Drink : Powe -> TDivi
        public void drin_textBul()
        {
            TDivi div1 = VLand.bob.ggDivi(1, 1, 2, "내용 입력");

            TDivi div = div1.prow("내용");
            div.nScript = 1;
            div.knQuota = 4;
            div.ko_divi = s_textBul;

            CArray caName = new CArray();
            caName.kb_lump = true;
            CArray caFontEffect = new CArray();
            caFontEffect.kb_lump = true;

            TDivi divFont = div1.prow("글꼴");
            divFont.knQuota = 6;
            TDivi divFontname = divFont.prow("글자체");
            TDivi divSizefont = divFont.prow("글자크기");
            TDivi divEffect = divFont.prow("글꼴효과");

            div = VLand.bob.ggDivi(1, 1, 3, "줄간격");
            div.knQuota = 1;
            div.ko_divi = Qa.goSpaceWithin(teran_bull);

            TDivi divBullet = VLand.bob.ggDivi(1, 1, 4, "글머리 기호 및 번호 매기기");
            divBullet.knQuota = 3;

            // kbZero becomes true as soon as any paragraph is not at indent level 1, and it is
            // written to the level-split node at the end.
            bool kbZero = false;
            foreach (WPara wpara in raPara_textBul)
            {
                caName.yAdd_carray(wpara.textRange.Font.Name);
                caFontEffect.yAdd_carray(Qa.gCarFontEffec(wpara.textRange, false));

                // Level-1 paragraphs feed the first-level font size and the bullet shape; the
                // bullet size is set only when the paragraph has a visible bullet, because oBullet
                // is null otherwise.
                if (wpara.nIndentLevel == 1)
                {
                    div = divSizefont.prow("첫째 수준");
                    div.NewCarra(true, false);
                    div.ko_divi = wpara.textRange.Font.Size;

                    PP.ParagraphFormat parFormat = wpara.textRange.ParagraphFormat;

                    div = divBullet.prow("모양");
                    div.NewCarra(true, false);
                    div.ko_divi = wpara.oBullet;// 글머리 기호 모양

                    div = divBullet.prow("크기");
                    if (wpara.oBullet != null)
                    {
                        div.NewCarra(true, false);
                        div.ko_divi = parFormat.Bullet.RelativeSize;
                    }
                }
                else
                {
                    div = divSizefont.prow("둘째 수준");
                    div.NewCarra(true, false);
                    div.ko_divi = wpara.textRange.Font.Size;

                    kbZero = true;// 첫째 수준이 없다
                }
            }
            divFontname.ko_divi = caName;
            divEffect.ko_divi = caFontEffect;

            div = divFont.prow("수준 나누기");
            div.ko_divi = kbZero;
        }

        [Serializable]
        public class WPara
        {
            public object oBullet;

            [NonSerialized]
            public PP.TextRange textRange;

            public int nIndentLevel;

            public WPara(PP.TextRange _textRange)
            {
                textRange = _textRange;
                nIndentLevel = textRange.IndentLevel;// 제1수준은 text 박스에서 밀려 나간 수준, 제2수준은 밀려나지 않은 수준
                // The bullet character is masked to its low 12 bits; oBullet stays null when no
                // bullet is visible.
                if (textRange.ParagraphFormat.Bullet.Visible == Core.MsoTriState.msoTrue)
                {
                    oBullet = textRange.ParagraphFormat.Bullet.Character & 0xFFF;
                }
            }
        }
    }
}
