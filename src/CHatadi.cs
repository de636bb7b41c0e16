/*
 * Keeps TDivi entries in a hashtable by key, where adding skips keys already present and value
 * updates skip absent keys, and hands a given TDivi to every stored entry unless a global flag is
 * set.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace WELTERIX{
[Serializable]
public class CHatadi{
	public Hashtable hata=new Hashtable();

	public void yAdd_hata(object _oKey,object _oVal){
		TDivi di=(TDivi)hata[_oKey];
		if(di!=null)return;

		di=new TDivi();
		di.obName_divi=_oKey;
		di.ko_divi=_oVal;
		hata.Add(_oKey,di);
	}
	public void yAdd1_hata(object _oKey,object _oVal){
		TDivi di=(TDivi)hata[_oKey];
		if(di==null)return;
		
		di.ko_divi=_oVal;
	}

	public void give_hata(TDivi _di){
		if(VLand.bob.kb_eatStud_root)return;
		
		foreach(object oki in hata.Values){
			TDivi di1=(TDivi)oki;
			di1.rrMoth_divi(_di);
		}
	}
}
}
