/*
 * Files each added rule under its koId and counts repeats, so a later rule with the same koId gets
 * a numbered card label, then appends the rule to the list.
 */
using System;
using System.Collections;
using System.Windows.Forms;



namespace WELTERIX
	{
	[Serializable()] 
	public class	QRule0	: ArrayList
		{
		public Hashtable	ha_qrule		= new Hashtable();
		public Hashtable	haOrdinal		= new Hashtable();


		public void	Ad_qrule0(VRule _rule)
			{
			if (_rule.cardKey == null)
				{ _rule.cardKey = new TCardKey("Index"); }
			if (_rule.cardKey.ob_Card == null)
				{ _rule.koId = ""; }

			// Only the first rule for each koId enters ha_qrule; a second "A" raises the count
			// from 1 to 2 and is labelled "A 2번째".
			if (this.ha_qrule.ContainsKey(_rule.koId))
				{
				Int32		nOrdi = (Int32)(this.haOrdinal[_rule.koId]);

				nOrdi = nOrdi + 1;
				this.haOrdinal[_rule.koId] = nOrdi;
				_rule.cardKey.ko_Card = _rule.koId.ToString() + " " + nOrdi.ToString() + "번째";
				}
			else
				{
				if (!this.haOrdinal.ContainsKey(_rule.koId))
					{
					this.haOrdinal.Add(_rule.koId, 1);
					}
				this.ha_qrule.Add(_rule.koId, _rule);

				if (_rule.koId == "")
					{
					_rule.koId = "1번째";
					}
				}

			_rule.qrule_rule = (QRule)this;
			this.Add(_rule);
			}
		}
	}
