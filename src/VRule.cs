/*
 * A rule node that carries an identifier, a list of TCard values, child rules and QRule slots,
 * with its flags packed into egg_rule. DigestWi walks this graph depth first and calls the
 * overridable Digest on each rule once; molds inside QRule slots are followed only when _bAbso is
 * true.
 */
using System;
using System.Collections;

using Scri					;

namespace WELTERIX
{
[Serializable()]
public		class		VRule
{
	public	 	VRule		mMoth_rule	;
	public		string		s_rule		;
	public	 	TCardKey	cardKey		;
	public	 	QRule		qrule_rule	; 
	public		BitArray	egg_rule	= new BitArray(16+16);
	public		ArrayList	raCard_rule	= new System.Collections.ArrayList	(); 
	public		ArrayList	raRule_rule	= new System.Collections.ArrayList	();
	public		ArrayList	raqRule		= new System.Collections.ArrayList	();
	
	public		VRule()
	{
	}
	public virtual	object	koId		
	{	get
		{	if( cardKey == null)	return null;
			return	cardKey.ob_Card	;
		}
		// Setting creates a TCardKey labelled "Name" on first use, so koId can be assigned before
		// any card key exists.
		set
		{	if( cardKey == null)	
			cardKey = new TCardKey("Name");
			cardKey.ko_Card = value;
		} 
	}
	public	bool 	kb_notNull	{	get { return egg_rule[6] ;} 	set { egg_rule[6] = value;}}
	public	bool 	kb_eated	{	get { return egg_rule[1] ;} 	set { egg_rule[1] = value;}}
	public	bool 	kbInQrule	{	get { return egg_rule[4] ;} 	set { egg_rule[4] = value;}}
	public	bool 	kbDigested	{	get { return egg_rule[2] ;} 	set { egg_rule[2] = value;}}

	public	void		rMoth_rule(VRule	_rule)
	{	if( _rule == null)	return;		mMoth_rule = _rule;
	}
	public	virtual   void		eat_rule(VRule	_rule)
	{	kb_eated = true;										rMoth_rule(_rule);	
	}											
	/// <summary>
	/// koId must be a string or null here, because any other type makes the cast throw.
	/// </summary>
	public	override	string	ToString		()
				{	return	(string)koId;			}

	/// <summary>
	/// Two rules are equal when both ids are null or when their ids are Equal.
	/// </summary>
	public	override	bool	Equals			(object		obj)
	{	if( !(obj is VRule))	return false;
		VRule _rule = (VRule)obj;
		Object	ob1 = koId , ob2 = _rule.koId ;
		if( ob1 == null)
		{	if(ob2 != null)	return false;	return true;}
		if( ob2 == null)	return false;
		return ob1.Equals(ob2);
	}
	public	virtual void	Navi_rule		()
	{
	}
	public	void		AddCard		(TCard		_ca	)
	{	raCard_rule.Add(_ca);
		_ca.rRule_Card = this	;
	}
	public	void		AddRule		(VRule		_ru	)
	{	raRule_rule.Add(_ru);
	}
	public	void		AddQrul		(VRule	_ru	)
	{	QRule qru = new QRule();
		// The slot is added even for a null rule; it then has no mold, and DigestWi skips it.
		raqRule.Add(qru);
		if( _ru	== null) return;
		qru.ruleMold_qrule = _ru;
		_ru.kbInQrule = true;
	}
	public	virtual		void     DigestWi	(bool	_bAbso)
	{	
		// The flag is set before recursing, so a shared or cyclic child rule is digested only
		// once.
		if( kbDigested)		return;
		kbDigested = true;
		
		Digest(_bAbso);
		foreach( VRule ru in raRule_rule)if(ru != null) 		ru.DigestWi(_bAbso);
		if( _bAbso == true)
		foreach( object qu in raqRule)	if( ((QRule)qu).ruleMold_qrule != null)	((QRule)qu).ruleMold_qrule.DigestWi(_bAbso);
	}
	public	virtual		void     Digest		(bool _bAbso)
	{}
}
}
