/*
 * Groups letters into a word; rUnit_uword appends a letter and sets its uword_unit back-link.
 */
using System;
using System.Collections;

namespace Scri
{
    [Serializable()]
    public class UWord
    {
        public bool kb_wrong_uword;
        public ArrayList raUnit_uword = new ArrayList();

        public void rUnit_uword(UUnit _un)
        {
            raUnit_uword.Add(_un);
            _un.uword_unit = this;
        }
    }
}
