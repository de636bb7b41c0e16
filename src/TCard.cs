/*
 * Defines a card that wraps any payload object with flag bits, a key-card variant that sets one of
 * those bits, and a color built from a name or a packed integer. TColor unpacks the integer into
 * red, green and blue bytes, compares them with a tolerance, and names the color in words when
 * tat.xSupervise is prometric.
 */
using System;
using System.Collections;
using Scri;

namespace WELTERIX {
  #region .. class TCard ..
  [SerializableAttribute]
  public class TCard {
    /// <summary>
    /// Bits 1 to 3 back the properties below; bit 4 is cleared here too but no property in this
    /// class reads it.
    /// </summary>
    public TCard(string _s) {
      egg_card[1] = false;
      egg_card[2] = false;
      egg_card[3] = false;
      egg_card[4] = false;
      s_Card = _s;
    }

    public bool kb_Eated_Card {
      get { return egg_card[1]; }
      set { egg_card[1] = value; }
    }
    public bool kb_Typical {
      get { return egg_card[2]; }
      set { egg_card[2] = value; }
    }
    public bool kb_Key_Card {
      get { return egg_card[3]; }
      set { egg_card[3] = value; }
    }

    // Card Table
    public object ob_Card = null;       // 무엇이든지
    /// <summary>
    /// Write-only: assigning a payload here also marks the card as eaten, while writing ob_Card
    /// directly leaves that flag alone.
    /// </summary>
    public object ko_Card {
      set {
        ob_Card = value;
        kb_Eated_Card = true;
      }
    }
    public string s_Card;
    public string sUnit_Card;
    public VRule rRule_Card;

    public BitArray egg_card = new BitArray(32);  //bit
    
    /// <summary>
    /// Compares payloads only, so two cards with null payloads match; this overloads rather than
    /// overrides Equals, so calls through an object reference still compare references.
    /// </summary>
    public bool Equals(TCard _card) {
      if(_card==null)
        return false;
      return object.Equals(ob_Card, _card.ob_Card);
    }
  }//public class TCard

  [SerializableAttribute]
  public class TCardKey : TCard {
    public TCardKey(string _s): base(_s)
      { kb_Key_Card = true; }
  }//public class TCardKey
  #endregion .. class TCard ..
  
  #region .. TColor ..
  [SerializableAttribute]
  public class TColor : IComparable {
    public TColor() {
    }

    /// <summary>
    /// A string is kept as a name and leaves the channels at 0; double, int and uint values are
    /// unpacked with red in the low byte, e.g. 0xFF8040 gives red 64, green 128, blue 255; any
    /// other type leaves everything 0.
    /// </summary>
    public TColor(object _ob) {
      if(_ob==null)
        return;
      if(_ob is string) {
        s_color = (string)_ob;
        return;
      }

      if(_ob is double)
        n_color = (uint)(double)(_ob);
      else if(_ob is int) {
        int n0 = (int)_ob;
        n_color = (uint)n0;
      } else if(_ob is uint)
        n_color = (uint)(_ob);
      else
        return;

      uint r = n_color & 0xFFu;
      uint g = n_color & 0xFF00u;
      g >>= 8;
      uint b = n_color & 0xFF0000u;
      b >>= 16;
      nRed = (byte)r;
      nGre = (byte)g;
      nBlu = (byte)b;
    }

    public int CompareTo(object _ob) {
      if(!(_ob is TColor))
        return -1;
      TColor color2 = (TColor)_ob;
      return (int)(this.n_color-color2.n_color);
    }

    #region .. Contain ..
    /// <summary>
    /// In prometric mode equal channels give Black below 128 and White otherwise; else the dominant
    /// channel wins, e.g. (200,100,50) is Red and (100,100,50) is Green.
    /// </summary>
    public override string ToString() {
      if(s_color!=null)
        return s_color; 
      string	sR = null;
      if( tat.xSupervise == xeSupervise.prometric ) {
        if(nRed==nGre && nGre==nBlu) {
          if( nGre < 128 )
            sR = "Black";
          else
            sR = "White";
        } else if(nRed>nGre) {
          if(nRed>nBlu)
            sR = "Red";
          else
            sR = "Blue";
        } else if(nGre>nBlu)
          sR = "Green";
        else
          sR = "Blue";
        return sR;
      }

      sR = "색["+nRed.ToString()+","+nGre.ToString()+","+nBlu.ToString()+"]";
      return sR;
    }
    
    /// <summary>
    /// A named color compares names only; otherwise each channel may differ by at most nTole_tcolo,
    /// so 100 and 105 match but 100 and 106 do not.
    /// </summary>
    public override bool Equals(object obj) {
      TColor o2 = obj as TColor;
      if(o2==null)
        return false;
      if(s_color!=null)
        return s_color==o2.s_color;
      if( Math.Abs(this.nRed-o2.nRed)>nTole_tcolo )
        return false;
      if( Math.Abs(this.nGre-o2.nGre)>nTole_tcolo )
        return false;
      if( Math.Abs(this.nBlu-o2.nBlu)>nTole_tcolo )
        return false;
      return true;
    }
    #endregion .. Contain ..

    #region .. 백색색상 = White ..
    public bool gbWhite_colo() {
      if(s_color!=null) {
        if( s_color.Contains("White") )
          return true;
        return false;
      }
      if(n_color==0xFFFFFF)
        return true;
      return false;
    }
    #endregion .. 백색색상 = White ..

    public uint n_color = 0;
    public string s_color = null; // Color enum types

    private static byte nTole_tcolo = 5;
    
    private byte nRed,nGre,nBlu;
  }  //public class TColor
  #endregion .. TColor ..
  
}//namespace EF
