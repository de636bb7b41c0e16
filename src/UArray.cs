/*
 * An ArrayList with element-wise equality, a comma-joined text form, and a set difference that can
 * also strip the difference out of the source list.
 */
using System;
using System.Collections;

namespace WELTERIX {
  [Serializable]
  public class UArray : ArrayList {

    public override string ToString() {
      string sR = "";
      foreach(object ob in this)
        if( ob == null )
          sR = sR + " ";
        else
          sR = sR + ob.ToString() + ", ";
      return sR;
    }
    /// <summary>
    /// Equal only when counts match and each pair is both null or equal by the left item's Equals.
    /// </summary>
    public override bool Equals(object obj) {
      UArray uR = obj as UArray;
      if( uR == null )
        return false;
      int n1,nSize1;
      nSize1 = this.Count;
      if( uR.Count != nSize1 )
        return false;
      object ob1, ob2;
      for( n1=0; n1<nSize1; n1++ ) {
        ob1 = this[n1];
        ob2 = uR[n1];
        if( ob1 == null ) {
          if( ob2 == null )
            continue;
          return false;
        }
        if( ob1.Equals(ob2) == false )
          return false;
      }
      return true;
    }

    public object gSame(object _ob) {
      foreach(object ob in this)
        if(_ob.Equals(ob))
          return ob;
      return null;
    }
    /// <summary>
    /// Walks backward so RemoveAt does not shift unvisited items, and Insert(0) restores the
    /// original order; e.g. [a,b,c] minus [b] returns [a,c] and, with _remove, leaves [b]. Nulls
    /// are skipped and stay.
    /// </summary>
    public UArray minus(UArray _mm,bool _remove) {
      UArray ar = new UArray();
      int n2,n1 = this.Count;
      for(n2=n1-1; n2>=0; n2--) {
        object ob = this[n2];
        if(ob==null)
          continue;
        if(_mm.gSame(ob)!=null)
          continue;
        ar.Insert(0,ob);
        if(_remove)
          this.RemoveAt(n2);
      }
      return ar;
    }
  }//class UArray
}//namespace EF
