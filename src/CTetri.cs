/*
 * Records, under one key, which cells of a grid are filled, with the grid sized from a QTetri's
 * widt and heig; add_ sets the bits and ToString lists them as one-based row:column pairs.
 */
using System;
using System.Collections;


namespace WELTERIX
{
[Serializable()]
public class CTetri
	{
	public object		oKey_ctetri;
	Cabana				caban;

	public CTetri(object _oKey, QTetri _qtet)
		{
		this.oKey_ctetri = _oKey;
		this.caban = new Cabana(_qtet.widt, _qtet.heig);
		}

	public override		string ToString()
		{
		if (caban == null)
			{
			return null;
			}
		return this.oKey_ctetri?.ToString() + " : " + caban.ToString();
		}


	/// <summary>
	/// Fills rows nRow_cell to end and columns nCol_cell to limit inclusive; an end of zero or
	/// below means the start cell alone, e.g. rows 2 to 4 with a column end of 0 set three bits in
	/// one column.
	/// </summary>
	public void			add_(VCell _vce)
		{
		Int32	nEnd;

		if (_vce.nRow1_cell > 0)
			{
			nEnd = _vce.nRow1_cell;
			}
		else
			{
			nEnd = _vce.nRow_cell;
			}
		Int32	nLimi;
		if (_vce.nCol1_cell > 0)
			{
			nLimi = _vce.nCol1_cell;
			}
		else
			{
			nLimi = _vce.nCol_cell;
			}

		for (Int32 nR = _vce.nRow_cell; nR <= nEnd; nR++)
			{
			for (Int32 nC = _vce.nCol_cell; nC <= nLimi; nC++)
				{
				this.caban.abita[nC][nR] = true;
				}
			}
		}


		/// <summary>
		/// 모양을 입력받아 비트배열로 표시하는 클래스.
		/// 반드시 특정 범위 내에서만 쓰일 수 있도록 한다.
		/// </summary>
	[Serializable()]
	public class	Cabana
		{
	    public BitArray[] abita;

		Int16		widt;
		Int16		heig;



		public Cabana(Int32 _wid, Int32 _hei)
			{
			this.widt = (Int16)_wid;
			this.heig = (Int16)_hei;

			this.abita = new BitArray[_wid];
			for (Int32 nI = 0; nI < _wid; nI++)
				{
				this.abita[nI] = new BitArray(_hei);
				}
			}

		public override string ToString()
			{
			string	s = null;

			// Each column ends with "/ ", even if it is empty; a zero width leaves s null.
			for (Int32 nC = 0; nC < this.widt; nC++)
				{
				for (Int32 nR = 0; nR < this.heig; nR++)
					{
					if (this.abita[nC][nR])
						{
						s = s + string.Format("{0:D}:{1:D}, ", nR + 1, nC + 1);
						}
					}
				s = s + "/ ";
				}
			return s;
			}
		}
	}
}
