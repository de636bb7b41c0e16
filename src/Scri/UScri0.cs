using System;

namespace Scri
{
    /// <summary>
    /// A piece of text; mSpou_scri is the other side's script it was matched with, null when none.
    /// </summary>
    [Serializable()]
    public class UScri0
    {
        public string s_scri = "";
        public UScri0 mSpou_scri;

        virtual public void u0_scri(string _s)
        {
            s_scri += _s;
        }
        override public string ToString()
        {
            return s_scri;
        }
    }
}
