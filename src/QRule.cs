using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELTERIX
	{
	[Serializable()]	
	public class	QRule			: QRule0
		{
		public VRule			ruleMold_qrule;

    public bool kb_notNull
    {
        get { return egg_qrule[0]; }
        set { egg_qrule[0] = value; }
    }

    /// <summary>
    /// Bit 0 backs kb_notNull; the other bits of this 16-bit array are not read by the code here.
    /// </summary>
    public BitArray egg_qrule = new BitArray(16);
    public VRule kRule_qrule
	    {
	    set
	        {
	        this.ruleMold_qrule = value;
	        }
	    get {
	        return this.ruleMold_qrule;
	        }
	    }


    /// <summary>
    /// 新規にQRuleを生成する場合
    /// </summary>
    public QRule(VRule _rule)
        {
        this.ruleMold_qrule = _rule;
        if (_rule != null)
			{
			_rule.kbInQrule = true;
			}
        }

    public QRule() : base()
        { 
        }

    public bool Ad_qrule(VRule _rule)
        {
        this.Ad_qrule0(_rule);
        return true;
        }



    /// <summary>
    /// The index and the rule must refer to the same entry, or the list and ha_qrule fall out of
    /// step. Only the rule's own ha_qrule entry goes: a repeated koId's entry is the first rule's,
    /// and the first cardless rule is filed under "" before it is renamed.
    /// </summary>
    public void Dele_qrule(int _nInde, VRule _rule)
        {
        base.RemoveAt(_nInde);
        object key = this.ha_qrule[_rule.koId] == _rule ? _rule.koId : "";
        if (this.ha_qrule[key] == _rule) this.ha_qrule.Remove(key);
        }

    public void Dele_qrule(VRule _rule)
        {
        base.Remove(_rule);
        object key = this.ha_qrule[_rule.koId] == _rule ? _rule.koId : "";
        if (this.ha_qrule[key] == _rule) this.ha_qrule.Remove(key);
        }

    public override int Add(object value)
        {
        return base.Add(value);
        }

    /// <summary>
    /// Clears the list and both tables together, so ordinal counting restarts at 1 for every koId.
    /// </summary>
    public void vClear()
        {
        base.Clear();
        this.ha_qrule.Clear();
        this.haOrdinal.Clear();
        }



	}
}
