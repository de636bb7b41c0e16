/*
 * Holds per-avatar counters, a memo, a list of cheat entries and three boolean flags packed into
 * bits 0 to 2 of a 16-bit BitArray; gsCheat turns that state into short text.
 */
using System;
using System.Collections;
using Scri;

namespace WELTERIX {
    [SerializableAttribute]
    public class TAvatar {
      public bool kb_DoneManu {
        get { return egg_avatar[0]; }
        set { egg_avatar[0] = value; }
      }
      public bool kb_Mutant {
        get { return egg_avatar[1]; }
        set { egg_avatar[1] = value; }
      }
      public bool kb_Cheat {
        get { return egg_avatar[2]; }
        set { egg_avatar[2] = value; }
      }
      /// <summary>
      /// Returns "Y" when the flag is set, null when nCheat is 0, and otherwise count plus list,
      /// e.g. nCheat 2 with items a, b gives "2.. a, b, ".
      /// </summary>
      public string gsCheat() {
        if(kb_Cheat)
          return "Y";
        if(nCheat == 0)
          return null;
        return nCheat.ToString() + ".. " + uarCheat.ToString();
      }
      public short nTotalAuto = 0;
      public short nTotal2 = 0;
      public UArray uarCheat = new UArray();
      public string sMemo_avata;
      public int nCheat = 0;
      public short nCounPage = 0;

      private BitArray egg_avatar = new BitArray(16);
    }//class TAvatar
    
}//namespace EF
