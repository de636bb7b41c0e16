/*
 * Describes the organ and subject of a practice set and derives display strings from them. The
 * second constructor takes the current organ from tat.xSupervise, stores the subject and runs
 * u0_genus. u0_genus fills sOrgan, the two subject names, the extension filter sExt_Filter and the
 * combined string sOffi_genus. knOrgan and knSubje expose the two enums as bytes, and gs_Filter
 * chooses between s_Filter and s1_Filter, which this class does not assign.
 */
using System.Windows.Forms;
using System.Collections;

namespace WELTERIX
{
    public class TGenus
    {
        public xeSubj xSubj_genus;
        public xeSupervise xSuper_genus;
        public string sSubj_genus;
        public string sSubj0_genus;
        public string sOffi_genus;
        public string sOrgan;
        public string s_Filter;
        public string s1_Filter;
        public string sExt_Filter;
        public string sCrit_Filter;
        public string sSubj0_Filter;
        /// <summary>
        /// 32 flag bits, of which only bit 0 is exposed, as kb_gold.
        /// </summary>
        System.Collections.BitArray egg_genus = new System.Collections.BitArray(32);
        /// <summary>
        /// This constructor skips u0_genus, so every string stays null and both enums keep their
        /// default members.
        /// </summary>
        public TGenus() { }
        public TGenus(xeSubj _xsub)
        {
            xSuper_genus = tat.xSupervise;
            xSubj_genus = _xsub;
            u0_genus();
        }
        public bool kb_gold { get { return egg_genus[0]; } set { egg_genus[0] = value; } }
        /// <summary>
        /// Any byte converts back with the cast, even one that matches no enum member.
        /// </summary>
        public byte knOrgan {
            get { return (byte)xSuper_genus; }
            set { xSuper_genus = (xeSupervise)value; } }
        public byte knSubje
        {
            get { return (byte)xSubj_genus; }
            set { xSubj_genus = (xeSubj)value; }
        }
        /// <summary>
        /// Any organ not matched by the earlier tests falls to the last branch. If the subject
        /// matches none of the four cases, the subject strings and sExt_Filter keep their old
        /// values, which are null on the first call.
        /// </summary>
        virtual public void u0_genus()
        {
            if (xSuper_genus == xeSupervise.itq) sOrgan = "ITQ";
            else if (xSuper_genus == xeSupervise.diat) sOrgan = "DIAT";
            else if (xSuper_genus == xeSupervise.prometric) sOrgan = "e-Test";
            else if (xSuper_genus == xeSupervise.munser) sOrgan = "문서실무";
            else if (xSuper_genus == xeSupervise.munserPu) sOrgan = "문서실무 공문서";
            else if (xSuper_genus == xeSupervise.korcham) sOrgan = "컴활1급";
            else if (xSuper_genus == xeSupervise.korcham2) sOrgan = "컴활2급";
            else sOrgan = "컴활3급";
            if (xSubj_genus == xeSubj.excel)
            {
                sSubj_genus = "엑셀";
                sSubj0_genus = "엑셀";
                sExt_Filter = "xls";
            }
            else if (xSubj_genus == xeSubj.power)
            {
                sSubj_genus = "파워포인트";
                sSubj0_genus = "파포";
                sExt_Filter = "ppt";
            }
            else if (xSubj_genus == xeSubj.hangul)
            {
                sSubj_genus = "한글(한컴)";
                sSubj0_genus = "한글";
                sExt_Filter = "hwp";
            }
            else if (xSubj_genus == xeSubj.word)
            {
                sSubj_genus = "MS 워드";
                sSubj0_genus = "MS 워드";
                sExt_Filter = "doc";
            }
            // For example, organ string A and subject short name B give "A/B/A-B". A null subject
            // name concatenates as empty, giving "A//A-".
            sOffi_genus = sOrgan + "/" + sSubj0_genus + "/" + sOrgan + "-" + sSubj0_genus;
        }
        static public string gsSubject(xeSubj _xSu)
        {
            // This mapping uses wordall, while u0_genus handles word. Any subject not listed
            // returns null.
            if (_xSu == xeSubj.wordall)
            {
                return "워드";
            }
            else if (_xSu == xeSubj.excel)
            {
                return "엑셀";
            }
            else if (_xSu == xeSubj.power)
            {
                return "파워포인트";
            }
            return null;
        }
        public string gs_Filter(bool _bCrit)
        {
            // true selects s_Filter and false selects s1_Filter.
            if (_bCrit) return s_Filter;
            else return s1_Filter;
        }
    }
}
