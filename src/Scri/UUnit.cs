using System;

namespace Scri
{
    /// <summary>
    /// One visible letter of a script. UScri.CompLetter sets mSpouse (the aligned letter of the
    /// other script, null when this one is extra or missing), kb_Wrong_unit (aligned with a
    /// different letter), kb_wrongSpace and nCounDrop (the other side's unaligned letters just
    /// before this one).
    /// </summary>
    [Serializable()]
    public class UUnit
    {
        public char ch_unit;
        public short nPos_unit;
        public short nySpace;
        public UScri scri_unit;
        public UWord uword_unit;
        public UUnit mSpouse;
        public bool kb_Wrong_unit;
        public bool kb_wrongSpace;
        public int nCounDrop;
        public bool kb_skip_unit;
        public bool kb_ideograph;
        public bool kb_beforIdeogra;
        public bool kb_afterIdeogra;

        virtual public char kksCh_unit
        {
            get { return ch_unit; }
            set { ch_unit = value; }
        }
        /// <summary>
        /// Whether only one of the two aligned letters has spacing before it.
        /// </summary>
        virtual public bool gbWrongSpace()
        {
            if (mSpouse == null) return false;
            return (nySpace > 0) != (mSpouse.nySpace > 0);
        }
        /// <summary>
        /// Whether the letter shows any mistake; skipped units and ideograph stand-ins are never
        /// wrong for being unaligned.
        /// </summary>
        public bool gbRed_unit()
        {
            if (mSpouse == null) return !kb_skip_unit && !kb_ideograph;
            return kb_Wrong_unit || kb_wrongSpace || nCounDrop > 0;
        }
    }
}
