/*
 * Holds one graded document ("land") with its tree of TDivi branches rooted at divi0_Land, and
 * compares it with a criterion land reached through kRooc_Root. vbEat_Root must run first, because
 * it sets the static land and bob references that gbEatedDivi reads, and it marks a criterion root
 * as student data. Index paths such as (2, 0) walk ram_divi lists down from the root; Gdivi may
 * grow branches, while gDivi and gbEatedDivi only read them. wGauche pairs this land's Exult
 * entries with the criterion's by name and greedily copies matched Spore values into criterion
 * leaves.
 */
using System;
using System.IO;
using System.Collections;
namespace WELTERIX{

 [Serializable()	]
 public abstract	class		VLand
{
	/// <summary>
	/// The attribute keeps plant and Offic out of serialization, so after loading they are null
	/// until set again.
	/// </summary>
	[NonSerialized()]
	public	UPlant		plant;			[NonSerialized()]
	public	UOffice		Offic		;
	public	short 		nCounPage	;
	
	public	static VLand land;
	public	static VLand bob;
	
	public	string			naFil	;
	public	VLand			kRooc_Root;
	public	TDiviRoot         divi0_Land;
	public	ArrayList         gauche = new ArrayList();
	private System.Collections.BitArray egg_root = new System.Collections.BitArray(16);
	public		VLand()
	{
		// NewPlant is virtual, so a subclass override runs here before the subclass constructor
		// body has set any of its own fields.
		plant = NewPlant();
	}
	public virtual	UUnit 		NewUnit	()	
	{		
		return new UUnit();
	}
	public virtual	UPlant 		NewPlant	()	
	{	
		return new UPlant();
	}
	public		bool 		kb_eatStud_root	
	{	get { return egg_root[0] ;} 	set { egg_root[0] = value;}}
	public		bool 		kb_Mutant	
	{	get { return egg_root[1] ;} 	set { egg_root[1] = value;}}
	public		bool 		kb_didEsti	
	{	get { return egg_root[2] ;} 	set { egg_root[2] = value;}}
	public		void 	vbEat_Root	()	
	{	
		land = this;
		if( kRooc_Root != null)	//학생 문제집
		{
			bob = kRooc_Root;			//bob 번지에 문제집 설정.
			bob.kb_eatStud_root = true;	//bob이 학생인지 여부 설정.
		}	//if
		else bob = this;
	}
	public virtual      bool Eat_Root	()	{ return true; }
	
	public virtual	void cook_root(VLand _rooCrit)	{}
	
	public	string gFaceFile	()	
	{		int i = naFil.LastIndexOf('\\') ;	
			return naFil.Substring(i+1); 
	}
	public	TDivi Gdivi		(params object[] _para)
	{	TDivi	tdiParen = divi0_Land		;
		foreach( int na in _para)
		{	
			// The loop only ends once ram_divi.Count exceeds na; under a student root a fresh
			// TDivi() is returned instead of extending the tree.
			while( na >= tdiParen.ram_divi.Count)
			{	
				if(kb_eatStud_root == true)
					return new TDivi();//가상의 가지를 새로 만든다.
				new TDivi(tdiParen);//가상의 가지를 새로 만든다.
			}
			tdiParen = (TDivi)tdiParen.ram_divi[na];
		}
		return tdiParen;
	}
	public	TDivi ggDivi( params object[] _para	)
	{	int n = _para.Length						;
		TDivi TDiv = null;
		// A trailing string, as in ggDivi(2, 0, "x"), is stripped and stored as kks_divi on the
		// branch that Gdivi(2, 0) finds.
		string kks_divi = _para[n-1] as	string;
		if( kks_divi != null)
		{	Array.Resize<object>( ref _para, n-1);
			TDiv = Gdivi(_para);
			TDiv.kks_divi = kks_divi;
		} else
		{	TDiv = Gdivi(_para);
		}
		return TDiv;
	}
	public	TDivi gDiviStri	(params object[] _para	)
	{	
		int n = _para.Length						;
		// The last argument is always removed and then matched against child s0_divi values; the
		// path itself goes through gDivi, which never creates branches.
		string s0	=	_para[n-1] as string 	;
		Array.Resize<object>(ref _para, n-1)		;
		
		TDivi	tdi = gDivi(_para)					;
		if(tdi == null)							return null;
		foreach( TDivi tdi1 in tdi.ram_divi)	if( tdi1.s0_divi == s0)	return tdi1;
		
		return null								;
	}
	public	TDivi gDivi		(params object[] _paraI)
	{	TDivi tdiParen = divi0_Land ;	
		foreach( int na in _paraI)
		{	if( na >= tdiParen.ram_divi.Count)
			{	
				return null;
			}
			tdiParen = (TDivi)tdiParen.ram_divi[na];
		}
		return tdiParen;
	}

	public	bool 	gbEatedDivi(params int[] _nPara)
	{	TDivi tdiParen = divi0_Land ;
		foreach( int na in _nPara)
		{	if( na >= tdiParen.ram_divi.Count)
			{	
				return false;
			}
			tdiParen = (TDivi)tdiParen.ram_divi[na];
		}
		// Reads bob, so vbEat_Root must have run; a student root tests answe1, any other tests
		// answe.
		return (( bob.kb_eatStud_root == true) ? (tdiParen.answe1 != null)	//학생
											   :  (tdiParen.answe != null)
											   );
	}
	public	virtual	bool Save_Land	()	
	{	string sFile = naFil + tat.csTailFileCrit;
		tatf.SaveObject( this, sFile );
		return true;
	}
	public	virtual void navi_land(TDivi _di)
	{	if( File.Exists(naFil) == false)		return;
		System.Diagnostics.Process.Start(naFil);
	}
	/// <summary>
	/// For each QTwink, picks the Twink with the largest wrong whose spore is not yet did, then
	/// returns the index of the QTwink with the largest pick, the first one on ties; picks of 3 and
	/// 5 give the second index. Returns -1 as soon as any QTwink has no such Twink left.
	/// </summary>
	int  ySort( ArrayList _aQtw)
	{	int n = _aQtw.Count	;
		int nBest = -1;
		for(int i=0; i<n; i++)
		{	QTwink tw = (QTwink)_aQtw[i];
			tw.best = null;
			foreach( Twink twFind in tw)
			{	if( twFind.spor.did == true) continue;
				if( tw.best == null)	tw.best = twFind;
				else if( twFind.wrong > tw.best.wrong)	
						tw.best = twFind;
			}
			if( tw.best == null)	return -1;
			if( nBest < 0)	nBest = i;
			else
			{	QTwink twBest = (QTwink)_aQtw[nBest];
				if( tw.best.wrong > twBest.best.wrong)
					nBest = i;
			}
		}
		return nBest;
	}
	Exult gExult( Exult _ex)
	{	
		foreach( Exult ex in gauche)if( ex.name == _ex.name) return ex;
		return null;
	}
	void wield( TDivi _tdi, Spore _spo)
	{
		foreach( TDivi tdiU in _tdi.ram_divi)
		{	Spore spo = _spo.jjSpo(tdiU);
			if( spo == null) continue;
			if( tdiU.ram_divi.Count > 0) wield( tdiU, spo);
			else						 tdiU.swink = spo.valu;
		}
	}
	public	void wGauche()
	{
		// Requires kRooc_Root; for every criterion Exult that has a same-named entry here, each
		// criterion TDivi is paired with every local Spore.
		int nCrit = kRooc_Root.gauche.Count;
		for(int i=0; i<nCrit; i++)
		{	Exult exCrit = (Exult)kRooc_Root.gauche[i];
			Exult exUnit = gExult(exCrit);
			if( exUnit == null) continue;
			ArrayList qTwink = new ArrayList();

			foreach( TDivi tdiC in exCrit)
			{	QTwink oTwin = new QTwink()			;
				oTwin.tdiv = tdiC;
				oTwin.best = null;
				qTwink.Add(oTwin);
				foreach( Spore sporU in exUnit)
				{	Twink tw = new Twink()			;
					tw.spor = sporU;
					oTwin.Add(tw);
					tw.relent( tdiC,	 sporU	);
				}
			}
			// Greedy assignment: the chosen spore is flagged did so later rounds cannot reuse it,
			// and its QTwink is removed; the loop ends when none remain or ySort finds no
			// candidate.
			while(true)
			{	if( qTwink.Count < 1) break;
				int j = ySort(qTwink);
				if( j	< 0)	break;
				QTwink QbestC = (QTwink)qTwink[j];
				QbestC.best.spor.did = true;
				wield( QbestC.tdiv, QbestC.best.spor);
				qTwink.RemoveAt(j);
			}
		}//for
	}
} //class
} //namespace
