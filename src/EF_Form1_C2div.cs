/*
 * Holds the grading model and the code that drives it. TDiviRoot is the root of a score tree: it
 * stores status flags, formats score totals and is saved to and loaded from a serialized file.
 * TRect, _size and TSize are small serializable values with null-aware or tolerance-based
 * equality, and UCandi records one file in a batch run. UEart drives grading for one document
 * kind: s0Crit reads an answer file into kLanc, s0Stud reads a student file into kLanu and scores
 * it against a deep copy of the answer tree, and vEstiMany repeats s0Stud for matching files in
 * subfolders. USun sets up paths and one UEart per kind, URepoExcel writes a score tree to an
 * Excel report, and VCell is a base for grid cells keyed by row and column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Deployment;
using System.Deployment.Application;
using System.Net;
using WELTERIX;
using System.Collections;

namespace WELTERIX
{
using Excel = Microsoft.Office.Interop.Excel;
    /// <summary>
    /// The constructor points the inherited mRoot_divi at the instance itself, so the root refers
    /// to itself. The flags are kept in a 16-bit BitArray: bit 0 marks the tree as dirty, bit 1 as
    /// estimated, and bit 2 holds kb_uIndeEye.
    /// </summary>
    [Serializable]
    public class TDiviRoot : TDivi
	{
		public short nCoun_divir;
		public short nMinusLimit;
		public short nTotalAuto;
		/// <summary>
		/// Set by Load_vidir and used by vSave_divir as the save target. A root made by the
		/// constructor or by makeMold_divir has no path until one is assigned.
		/// </summary>
		public string sPath_divir;

		BitArray egg_divir = new BitArray(16);

		public TDiviRoot()
		{
			mRoot_divi = this;
		}

		/// <summary>
		/// Changing the dirty flag also enables or disables the form's update button, so tat.form1
		/// must exist whenever the value actually changes. Setting the value it already has returns
		/// before the form is touched.
		/// </summary>
		public bool kb_Dirt_divir
		{
			get { return egg_divir[0]; }
			set 
			{
				if (egg_divir[0] == value)
					return;

				egg_divir[0] = value;
				if (value)
				{
					tat.form1.buttonUpdaCrit.Enabled = true;
				}
				else
				{
					tat.form1.buttonUpdaCrit.Enabled = false;
				}
			}
		}

		public bool kb_Estimated
		{
			get { return egg_divir[1]; }
			set { egg_divir[1] = value; }
		}
		public bool kb_uIndeEye
		{
			get { return egg_divir[2]; }
			set { egg_divir[2] = value; }
		}
		/// <summary>
		/// Builds three pairs, each nQuot1 over nQuot: the part not marked manual, the manual part,
		/// and the total. Example: nQuot1_divi 80, nQuot_divi 100, nQuot1Man 10, nQuotMan 20 gives
		/// "70/80  10/20  80/100".
		/// </summary>
		public string ksTotal_vidir
		{
			get
			{
				return string.Format("{0:D}/{1:D}  {2:D}/{3:D}  {4:D}/{5:D}",
				nQuot1_divi - nQuot1Man, nQuot_divi - nQuotMan,
				nQuot1Man, nQuotMan, 
				nQuot1_divi, nQuot_divi);
			}
		}

		#region 저장파일

		/// <summary>
		/// The cast requires the file to hold a serialized TDiviRoot. The path is recorded after
		/// loading, so a later vSave_divir writes back to the same file.
		/// </summary>
		public static TDiviRoot Load_vidir(string _sPath)
		{
			TDiviRoot re = (TDiviRoot)tatf.LoadObject(_sPath);
			re.sPath_divir = _sPath;
			return re;
		}

		/// <summary>
		/// Makes a fresh root and lets the inherited i_makeMold fill it from this one. uReCrit uses
		/// this to keep the score layout while it reads the answer file again.
		/// </summary>
		public TDiviRoot makeMold_divir()
		{
			TDiviRoot re = new TDiviRoot();
			i_makeMold(re);
			return re;
		}

		public void vSave_divir()
		{
			tatf.SaveObject(this, sPath_divir);
		}
		#endregion

		/// <summary>
		/// After the base refinement, copies the resulting nQuot1_divi into nTotalAuto and sets the
		/// estimated flag.
		/// </summary>
		public override void RefineStud()
		{
			base.RefineStud();
			nTotalAuto = nQuot1_divi;

			kb_Estimated = true;
		}
	}
	/// <summary>
	/// Each edge is an object, so it can hold any boxed value or null. The defaults are boxed int
	/// 0, not null, so gbNull_rect returns false on a new instance.
	/// </summary>
	[Serializable]
	public class TRect
	{
		public object oLeft = 0;
		public object oTop = 0;
		public object oRight = 0;
		public object oBottom = 0;

		public TRect()
		{
		}
		public TRect(object _oLe, object _oTo, object _oRi, object _oBo)
		{
			oLeft = _oLe;
			oTop = _oTo;
			oRight = _oRi;
			oBottom = _oBo;
		}
		public bool gbNull_rect()
		{
			if (oLeft == null && oTop == null && oRight == null && oBottom == null)
				return true;

			return false;
		}
		public override string ToString()
		{
			return "왼쪽 " + oLeft + ", 위쪽 " + oTop + ", 오른쪽 " + oRight + ", 아래쪽 " + oBottom;
		}
		/// <summary>
		/// Writes the four edges into the rows of _di that prow finds under the left, top, right
		/// and bottom labels.
		/// </summary>
		public void rin_rect(TDivi _di)
		{
			_di.prow("왼쪽").ko_divi = oLeft;
			_di.prow("위쪽").ko_divi = oTop;
			_di.prow("오른쪽").ko_divi = oRight;
			_di.prow("아래쪽").ko_divi = oBottom;
		}
		public void multify_rect(double _d)
		{
		}

		/// <summary>
		/// Compares edge by edge. A null edge matches only null, and other edges use object Equals,
		/// so a boxed int 1 does not equal a boxed double 1.0.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is TRect)
			{
				TRect rect = (TRect)obj;
				if (oLeft == null)
				{
					if (rect.oLeft != null)
						return false;
				}
				else if (!oLeft.Equals(rect.oLeft))
				{
					return false;
				}
				if (oTop == null)
				{
					if (rect.oTop != null)
						return false;
				}
				else if (!oTop.Equals(rect.oTop))
				{
					return false;
				}
				if (oRight == null)
				{
					if (rect.oRight != null)
						return false;
				}
				else if (!oRight.Equals(rect.oRight))
				{
					return false;
				}
				if (oBottom == null)
				{
					if (rect.oBottom != null)
						return false;
				}
				else if (!oBottom.Equals(rect.oBottom))
				{
					return false;
				}
				return true;
			}
			return false;
		}
	}
	/// <summary>
	/// Equals treats two sizes as equal when each dimension is within cc (50) of the other's.
	/// Example: 100,200 equals 140,250 because neither difference is over 50, but 100,200 does not
	/// equal 100,260.
	/// </summary>
	[Serializable]
	public class _size
	{
		public float www;
		public float hhh;
		const float cc = 50;

		public override string ToString()
		{
			return www.ToString() + " , " + hhh.ToString();
		}

		public override bool Equals(object obj)
		{
			if (obj is _size)
			{
				_size size = (_size)obj;
				if (www < size.www - cc)
					return false;
				if (www > size.www + cc)
					return false;
				if (hhh < size.hhh - cc)
					return false;
				if (hhh > size.hhh + cc)
					return false;
				return true;
			}
			return false;
		}

	}
	[Serializable]
	public class tSize
	{
		public int www;
		public int hhh;

		public override string ToString()
		{
			return www.ToString() + " , " + hhh.ToString();
		}
	}
	/// <summary>
	/// nBranch_Size picks the labels that ToString uses: 0 for width and height, 1 for horizontal
	/// and vertical, and any other value for row and column.
	/// </summary>
	[Serializable]
	public class TSize
	{
		public object oWidth;
		public object oHeight;
		byte nBranch_Size;
		public short nAberration;
		public TSize(int _n)
		{
			nBranch_Size = (byte)_n;
		}

		/// <summary>
		/// Returns null when both values are null. When only the height is set, the result starts
		/// with ", ".
		/// </summary>
		public override string ToString()
		{
			string _re = null;
			if (oWidth != null)
				_re = (nBranch_Size == 0 ? "너비 " : (nBranch_Size == 1 ? "가로 " : "행 ")) + oWidth.ToString();

			if (oHeight != null)
				_re += ", " + (nBranch_Size == 0 ? "높이 " : (nBranch_Size == 1 ? "세로 " : "열 ")) + oHeight.ToString();

			return _re;
		}

		/// <summary>
		/// When this instance has nAberration above zero, both sides are unboxed as int, so all
		/// four values must be boxed ints. Each dimension may then differ by up to nAberration.
		/// Example: with nAberration 2, a width of 10 matches 8 through 12, and 13 fails because 13
		/// - 2 &gt; 10. Otherwise the comparison is exact and null-aware, as in TRect.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is TSize)
			{
				TSize size = (TSize)obj;
				if (nAberration > 0)
				{
					int width = (int)oWidth;
					int widt2 = (int)size.oWidth;
					if (widt2 - nAberration > width)
						return false;
					if (widt2 + nAberration < width)
						return false;

					width = (int)oHeight;
					widt2 = (int)size.oHeight;
					if (widt2 - nAberration > width)
						return false;
					if (widt2 + nAberration < width)
						return false;
				}
				else
				{
					if (oWidth == null)
					{
						if (size.oWidth != null)
							return false;
					}
					else if (!oWidth.Equals(size.oWidth))
					{
						return false;
					}
					if (oHeight == null)
					{
						if (size.oHeight != null)
							return false;
					}
					else if (!oHeight.Equals(size.oHeight))
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true as soon as either dimension is set.
		/// </summary>
		public bool gbValid_tsize()
		{
			if (oWidth != null)
				return true;
			if (oHeight != null)
				return true;

			return false;
		}
		public void rin_tsize(TDivi _di)
		{
			_di.prow("너비").ko_divi = oWidth;
			_di.prow("높이").ko_divi = oHeight;
		}

	}
	/// <summary>
	/// The path constructor fills both sPath_candi and sPathOffic, so ksPath_candi returns that
	/// path as it is. Only a candidate whose sPathOffic is null goes through the file probing.
	/// </summary>
	public class UCandi
	{
		public TAvatar avatar;
		public TDiviRoot divi_candi;
		public short nInde_candi;
		public DataRow dataRow_candi;
		public string sPath_candi;
		public string sPathOffic;
		public xeSubj xSubj_candi;
		public string sName_candi;
		public string sCode_candi;
		public short nScore_candi;

		public BitArray eggs_candi = new BitArray(16);

		public UCandi(string _sPath)
		{
			sPath_candi = _sPath;
			sPathOffic = _sPath;
		}
		public UCandi()
		{
		}

		public bool kb_delete_candi { get { return eggs_candi[0]; } set { eggs_candi[0] = value; } }

		/// <summary>
		/// For the wordall kind, sPath_candi is a prefix that an extension is appended to directly.
		/// It tries "doc", then "docx", then "hwp", then "gul", and returns the first file that
		/// exists, or null if none exists. For any other kind, sPath_candi is returned unchanged.
		/// </summary>
		public string ksPath_candi
		{
			get
			{
				if (sPathOffic != null)
					return sPathOffic;

				if (xSubj_candi == xeSubj.wordall)
				{
					string sPath = sPath_candi + "doc";
					bool bEsi = File.Exists(sPath);
					if (!bEsi)
					{
						sPath += "x";
						bEsi = File.Exists(sPath);
					}
					if (bEsi)
						return sPath;

					sPath = sPath_candi + "hwp";
					if (File.Exists(sPath))
						return sPath;

					sPath = sPath_candi + "gul";
					if (File.Exists(sPath))
						return sPath;

					return null;
				}
				return sPath_candi;
			}
		}
	}
	/// <summary>
	/// kLanc and kCrit hold the answer land and its office, and kLanu and kStud the student land
	/// and its office. The base NewLand returns null, so s0Crit and s0Stud depend on a subclass
	/// overriding it. Bits 0 and 1 of egg_Eart hold the loading and busy flags.
	/// </summary>
	public abstract class UEart
	{
		#region prop
		public VLand kLanu;
		public VLand kLanc;

		public UOffice kStud;
		public UOffice kCrit;
		public string sLabel_Eart;

		public ArrayList raCandi;

		public bool kb_LoadingCr
		{
			get { return egg_Eart[0]; }
			set { egg_Eart[0] = value; }
		}
		public bool kb_eating
		{
			get { return egg_Eart[1]; }
			set { egg_Eart[1] = value; }
		}

		public virtual VLand kLandMold
		{
			get { return null; }
		}

		public virtual VLand NewLand(bool _bCrit)
		{
			return null;
		}
		/// <summary>
		/// The busy state is kept in kb_eating, so setting the current value again does nothing.
		/// true shows the wait cursor and the progress form, and false hides them, so callers set
		/// it to true and then to false around their work.
		/// </summary>
		public virtual bool kbSandGlass
		{
			set
			{

				if (kb_eating == value)
					return;

				kb_eating = value;

				if (value == true)
				{
					if (tat.form1 != null)
						tat.form1.Cursor = Cursors.WaitCursor;
					tat.formProg.Show();
					tat.formProg.Refresh();
				}
				else
				{
					tat.formProg.Hide();
					if (tat.form1 != null)
						tat.form1.Cursor = Cursors.Default;
				}
			}
		}
		#endregion

		public BitArray egg_Eart = new BitArray(32);
		public UEart()
		{
			Init_eart();
		}

		public virtual void Init_eart()
		{
		}

		/// <summary>
		/// Clears the student land and resets the student text box. The score label is reset only
		/// when a copy of the answer tree was attached.
		/// </summary>
		public virtual void NulLanu()
		{
			if (kLanu == null)
				return;

			if (kLanu.kRooc_Root != null && tat.form1 != null)
				tat.form1.labelTotal.Text = "점수";

			if (tat.form1 != null)
				tat.form1.textBoxStud.Text = "";

			kLanu = null;
		}

		/// <summary>
		/// Assigns the file path to the land first, then opens the office, then reads the root. It
		/// returns false at the first step that fails, so a land can be left partly filled.
		/// </summary>
		private bool _tripe(VLand _land, UOffice _uoff, string _s)
		{
			_land.naFil = _s;
			if (!_uoff.u0_Office())
				return false;
			if (!_land.Eat_Root())
				return false;

			return true;
		}
		/// <summary>
		/// tripe and uTripe share one body so that a subclass can override reading the answer file
		/// and reading a student file separately.
		/// </summary>
		public virtual bool tripe(VLand _land, UOffice _uoff, string _s)
		{
			return _tripe(_land, _uoff, _s);
		}
		public virtual bool uTripe(VLand _land, UOffice _uoff, string _s)
		{
			return _tripe(_land, _uoff, _s);
		}

		/// <summary>
		/// Drops any student land, because it was scored against the old answer. It then builds a
		/// new answer land with an empty root, links a new answer office and reads the file. If
		/// reading fails, kLanc is null. On success the land is processed, the office is closed,
		/// and then the root is refined; with _bShow the grid and file name are shown.
		/// </summary>
		public virtual void s0Crit(string _s, bool _bShow)
		{
			kbSandGlass = true;

			if (kLanu != null)
				NulLanu();

			if (kLanc != null)
				kLanc = null;

			if (kLanc == null)
				kLanc = NewLand(true);
			kLanc.divi0_Land = new TDiviRoot();

			NewCrit();
			if (!tripe(kLanc, kCrit, _s))
			{
				kLanc = null;
			}
			else
			{
				kLanc.cook_root(null);
				CloseOffiCrit();
				kLanc.divi0_Land.RefineCrit();

				if (_bShow)
				{
					tat.form1.uShowGrid(true);
					tat.form1.textBoxCrit.Text = tat.r_E.kLanc.gFaceFile();
				}
			}
			kbSandGlass = false;
		}

		/// <summary>
		/// Requires kLanc to be set and refuses the answer file itself. The answer land is
		/// deep-copied with tatf.Duplicate into kRooc_Root, so scoring marks the copy and kLanc
		/// stays unchanged for the next student. It returns false after clearing kLanu if reading
		/// fails.
		/// </summary>
		public bool s0Stud(string _s)
		{
			if (_s.Equals(kLanc.naFil))
			{
				MessageBox.Show("정답 파일과 같은 파일입니다.\n다시 선택하세요.");
				return false;
			}
			if (kLanu != null)
				NulLanu();

			kLanu = NewLand(false);
			NewStud();

			kLanu.kRooc_Root = (VLand)tatf.Duplicate(kLanc);

			if (!uTripe(kLanu, kStud, _s))
			{
				NulLanu();
				return false;
			}
			// These steps run on the copy in this fixed order: process against the copy,
			// Fecundate, wGauche, Compar_divi, then RefineStud, which stores the total in
			// nTotalAuto.
			kLanu.cook_root(kLanu.kRooc_Root);
			kLanu.kRooc_Root.divi0_Land.Fecundate();

			kLanu.wGauche();

			kLanu.kRooc_Root.divi0_Land.Compar_divi();

			kLanu.kRooc_Root.divi0_Land.RefineStud();

			CloseOffiStud();

			kLanu.kb_didEsti = true;
			kLanu.kRooc_Root.kb_didEsti = true;
			if (tat.form1 != null)
				tat.form1.textBoxStud.Text = kLanu.gFaceFile();

			return true;
		}

		/// <summary>
		/// Keeps the busy indicator on around s0Stud and refreshes the grid only when the main form
		/// exists and is visible.
		/// </summary>
		public void s2Stud(string _s)
		{
			kbSandGlass = true;
			if (s0Stud(_s))
				if (tat.form1 != null && tat.form1.Visible)
					tat.form1.uShowGrid(false);
			kbSandGlass = false;
		}

		/// <summary>
		/// Takes a mold of the current root before kLanc is replaced, so the score layout survives
		/// reading the same file again. If the office cannot be opened, it shows a message and
		/// returns with kLanc set to the new land, which has not been read and has no root.
		/// </summary>
		public void uReCrit()
		{
			TDiviRoot dCrit = kLanc.divi0_Land.makeMold_divir();

			string sPath = kLanc.naFil;
			kLanc = NewLand(true);
			kLanc.naFil = sPath;

			CloseOffiCrit();
			NewCrit();
			if (!kCrit.u0_Office())
			{
				MessageBox.Show("새로 읽기 위한 파일을 열기 못했습니다.");
				return;
			}
			kLanc.divi0_Land = dCrit;

			kLanc.Eat_Root();
			kLanc.cook_root(null);
			CloseOffiCrit();
			kLanc.divi0_Land.RefineCrit();


		}

		/// <summary>
		/// Recurses through folders. Calling it with _bFirs set skips the files in the top folder
		/// itself and scans only its subfolders, at any depth. For Excel, generated reports ending
		/// in "_repo.xls" are skipped.
		/// </summary>
		public void s0raCandi(DirectoryInfo _direInfo, string _sFilter, bool _bFirs)
		{

			if (!_bFirs)
			{
				foreach (FileInfo finfo in _direInfo.GetFiles(_sFilter))
				{
					if (tat.xSubj == xeSubj.excel)
					{
						if (finfo.FullName.EndsWith("_repo.xls"))
							continue;
					}

					UCandi candi = new UCandi(finfo.FullName);
					raCandi.Add(candi);
				}
			}

			foreach (DirectoryInfo direinfo in _direInfo.GetDirectories())
			{
				s0raCandi(direinfo, _sFilter, false);
			}
		}

		/// <summary>
		/// The folder is everything in the answer path before the last backslash. It scans twice,
		/// first with "*.ext" and then with "*.ext" plus "x"; for example, "xls" gives "*.xls" and
		/// then "*.xlsx".
		/// </summary>
		public void vEstiMany()
		{
			raCandi = new ArrayList();

			int ix = kLanc.naFil.LastIndexOf('\\');
			DirectoryInfo direInfo = new DirectoryInfo(kLanc.naFil.Substring(0, ix));
			string sFilter = "*." + Qaa.kgGenus.sExt_Filter;
			s0raCandi(direInfo, sFilter, true);
			sFilter = sFilter + "x";
			s0raCandi(direInfo, sFilter, true);

			foreach (UCandi candi in raCandi)
			{
				// If s0Stud fails, kLanu has been cleared to null, so the candidate is skipped.
				if (!s0Stud(candi.sPath_candi))
					continue;
				// The score is nQuot1_divi of the scored copy. Each candidate replaces kLanu, so
				// after the loop only the last student land remains.
				candi.nScore_candi = kLanu.kRooc_Root.divi0_Land.nQuot1_divi;
			}
		}

		public virtual void vOnQuit()
		{
			Clea_eart();
		}

		/// <summary>
		/// Links the land and the office in both directions, so kStud and kLanu must both be set
		/// first. JoinCrit does the same for the answer side.
		/// </summary>
		public void JoinStud()
		{
			kLanu.Offic = kStud;
			kStud.kLand_offi = kLanu;
		}
		public void JoinCrit()
		{
			kLanc.Offic = kCrit;
			kCrit.kLand_offi = kLanc;
		}

		public virtual void NewStud()
		{
			JoinStud();
		}
		public virtual void NewCrit()
		{
			JoinCrit();
		}
		/// <summary>
		/// Drops both lands and closes both offices. vOnQuit calls it.
		/// </summary>
		public void Clea_eart()
		{
			if (kLanc != null)
				kLanc = null;

			if (kLanu != null)
				NulLanu();

			CloseOffiCrit();
			CloseOffiStud();
		}
		/// <summary>
		/// Does nothing if no office is open, and clears the reference after yClose, so calling it
		/// twice is harmless.
		/// </summary>
		public void CloseOffiCrit()
		{
			if (kCrit == null)
				return;
			kCrit.yClose();
			kCrit = null;
		}
		public void CloseOffiStud()
		{
			if (kStud == null)
				return;
			kStud.yClose();
			kStud = null;
		}
		public void vSaveCrit()
		{
			if (kLanc == null)
			{
				MessageBox.Show("정답파일을 열고 배점 편집부터 하세요");
				return;
			}
			kLanc.Save_Land();
		}
		/// <summary>
		/// Serializes this whole UEart, not just the tree, next to the student file with "." and
		/// tat.csTailFileFruit appended to its path. It needs a student land that has been scored.
		/// </summary>
		public void SaveFruit()
		{
			if (kLanu == null)
			{
				MessageBox.Show("정답파일을 열고 채점부터 하세요.");
				return;
			}
			if (kLanu.kRooc_Root == null)
			{
				MessageBox.Show("채점부터 하세요.");
				return;
			}
			string sPath = kLanu.naFil + "." + tat.csTailFileFruit;
			tatf.SaveObject(this, sPath);
		}


	}
	public class UMessen
	{
		public virtual void vEndEsti()
		{
		}
	}
	/// <summary>
	/// The base implementation opens nothing (u0_Office returns true) and closes nothing. Bit 1 of
	/// egg_offi holds kb_Crit.
	/// </summary>
	[Serializable]
	public abstract class UOffice
	{
		public VLand kLand_offi;

		public BitArray egg_offi = new BitArray(16);

		public virtual void yClose() { }

		public virtual bool u0_Office() { return true; }

		public bool kb_Crit
		{
			get { return egg_offi[1]; }
			set { egg_offi[1] = value; }
		}


	}
	public class USun
	{
		#region var_prop
		public string sPathExe;
		public string pathExe;
		public string sPathDocume;
		public UGiwu giwu_sun;

		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		#endregion

		public static CHashEart haEart = new CHashEart();

		/// <summary>
		/// The Tick handler is attached only for the solution user kind, and ySecur restarts the
		/// timer only for that kind.
		/// </summary>
		public USun()
		{
			timer.Interval = 300000000;
			if (tat.xUser == xeUser.solution)
				timer.Tick += new EventHandler(timer_Tick);
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			ySecur();
		}
		/// <summary>
		/// Stops the timer and picks a check address from the user kind and tat.bMake. If the check
		/// fails, it sets tat.kb_pirate, shows a message, calls Application.Exit and returns false.
		/// </summary>
		private bool ySecur()
		{
			timer.Stop();

			string _sPat;
			if (tat.xUser == xeUser.solution)
				_sPat = "http://www.license-host.example/patc/christ.htm";
			else if (tat.bMake)
				_sPat = "http://www.license-host.example/patc/__christ.htm";
			else
			{
				if (tat.xUser == xeUser.cnc)
					_sPat = "http://www.license-host.example/patc/christCnc18.htm";
				else
					_sPat = "http://www.license-host.example/patc/christAso.htm";
			}

			if (!LoadPat(_sPat))
			{
				tat.kb_pirate = true;
				MessageBox.Show("서버에 연결할수 없습니다. \n나중에 다시 시도 하시거나 서비스가 종료되었습니다.");
				Application.Exit();
				return false;
			}

			if (tat.xUser == xeUser.solution)
				timer.Start();


			return true;
		}

		public void u0_sun()
		{
			// The documents folder gets a trailing backslash, so file names can be appended
			// directly.
			sPathDocume = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\";

			if (tat.kbWeb)
			{
				if (CProgr.sGenus == null)
					tat.kb_pirate = true;
			}

			string sPat = System.Reflection.Assembly.GetExecutingAssembly().Location;
			int ix = sPat.LastIndexOf(Path.DirectorySeparatorChar);
			// sPathExe is the executable's folder with a trailing separator. pathExe is its parent
			// folder, also with a trailing separator.
			sPathExe = sPat.Substring(0, ix + 1);

			// Searching from Length - 2 skips sPathExe's own trailing separator. Example:
			// "C:\App\bin\x.exe" gives sPathExe "C:\App\bin\" and pathExe "C:\App\".
			ix = sPathExe.LastIndexOf(Path.DirectorySeparatorChar, sPathExe.Length - 2);
			pathExe = sPathExe.Substring(0, ix + 1);

			tat.u0recta();
			Qaa.vInit_qa(false);

			tat.formProg.Show();
			tat.formProg.Refresh();

			// The tatrix user kind skips both the remote check and the UGiwu setup. The solution
			// kind runs the check but not the UGiwu setup.
			if (tat.xUser != xeUser.tatrix)
			{
				if (!ySecur())
					return;

				if (tat.xUser != xeUser.solution)
				{
					UGiwu.Make_giwu();
					giwu_sun = UGiwu.New_giwu(sPathExe);
					if (giwu_sun == null)
					{
						tat.kb_pirate = true;
						MessageBox.Show("에러 번호 3");
						return;
					}
				}
			}

			tat.formProg.Hide();
		}

		private void vExpire()
		{
			File.Delete(sPathExe + UGiwu.filename);
			MessageBox.Show("기간 만료..더 이상 사용할수 없습니다.");
			tat.kb_pirate = true;
		}

		/// <summary>
		/// Succeeds only when a response arrives and its ContentLength is exactly 4. Any exception
		/// during the request counts as failure.
		/// </summary>
		private bool LoadPat(string _s)
		{
			WebRequest webrequest = WebRequest.Create(new Uri(_s));

			try
			{
				WebResponse webresponse = webrequest.GetResponse();
				if (webresponse.ContentLength != 4)
					return false;
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Uses the text after the last '.', or the whole string if there is no dot, and compares
		/// its first three lowercase characters. Examples: "a.XLSX" gives "xls", which is excel;
		/// "b.accdb" gives "acc", which is access; "c.md" is shorter than three characters and
		/// gives power; an unrecognised extension gives mix.
		/// </summary>
		public static xeSubj gxSubj(string _s)
		{
			int ix = _s.LastIndexOf('.');
			string ss = _s.Substring(ix + 1);
			if (ss.Length < 3)
				return xeSubj.power;

			ss = ss.Substring(0, 3);
			ss = ss.ToLower();
			xeSubj xSubj = xeSubj.power;
			if (ss.CompareTo("xls") == 0)
				xSubj = xeSubj.excel;
			else if (ss.CompareTo("mdb") == 0 || ss == "acc")
				xSubj = xeSubj.access;
			else if (ss.CompareTo("ppt") == 0)
				xSubj = xeSubj.power;
			else if (ss.CompareTo("doc") == 0 || ss.CompareTo("rtf") == 0)
				xSubj = xeSubj.word;
			else if (ss.CompareTo("hwp") == 0)
				xSubj = xeSubj.hangul;
			else if (ss.CompareTo("gul") == 0)
				xSubj = xeSubj.jungUm;
			else
				xSubj = xeSubj.mix;

			return xSubj;
		}

		// eart 이 없으면 만들고 tat.r_E에 할당하고 0 반환, 온 번호 있으면 1.
		public bool NewEart(string _s)
		{
			// For mix it returns true without changing tat.r_E or tat.xSubj.
			xeSubj xSubj = gxSubj(_s);
			if (xSubj == xeSubj.mix)
				return true;

			NewEart(xSubj);
			return false;
		}

		/// <summary>
		/// Creates at most one UEart per kind and keeps it in the static haEart, so later calls
		/// reuse the same instance and its lands. A kind outside the six listed leaves eart null,
		/// and that null is stored and assigned as it is.
		/// </summary>
		public void NewEart(xeSubj _xeSu)
		{
			UEart eart = (UEart)haEart[_xeSu];
			if (eart == null)
			{
				if (_xeSu == xeSubj.excel)
					eart = new Exce.UEart();
				else if (_xeSu == xeSubj.power)
					eart = new Powe.UEart();
				else if (_xeSu == xeSubj.word)
					eart = new Wordd.UEart();
				else if (_xeSu == xeSubj.hangul)
					eart = new Hang.UEart();
				else if (_xeSu == xeSubj.jungUm)
					eart = new Jung.UEart();
				else if (_xeSu == xeSubj.access)
					eart = new Acce.UEart();

				haEart.Add(_xeSu, eart);
			}

			tat.xSubj = _xeSu;
			tat.r_E = eart;
		}

		// 프로그램 끌때 모든 Eart 불러서 일들을 마무리 하도록 한다.
		public static void cleaEart()
		{
			foreach (UEart eart in haEart.Values)
				eart.vOnQuit();

			foreach (xeSubj _xSu in haEart.Keys)
				((UEart)haEart[_xSu]).vOnQuit();
		}

	}
	/// <summary>
	/// m is a single shared instance created on first use by Save_repoExcel. nRowCurr_repo is the
	/// last worksheet row written.
	/// </summary>
	public class URepoExcel : TExce
	{
		public static URepoExcel m;

		int nRowCurr_repo = 1;
		int nRowCurr1 = 1;

		public URepoExcel()
		{
		}
		~URepoExcel()
		{
		}

		/// <summary>
		/// Appends "_repo.xls" to the given path, for example "C:\d\s1.xls" becomes
		/// "C:\d\s1.xls_repo.xls", which is the suffix s0raCandi skips. With _bDialog, the path is
		/// split at the last backslash to seed the dialog, and cancelling returns without writing
		/// anything.
		/// </summary>
		public static void SavePath_repoExcel(string sPath, TDivi _divi0, bool _bDialog)
		{
			sPath += "_repo.xls";
			if (_bDialog)
			{
				int ix = sPath.LastIndexOf('\\');
				String sDir = sPath.Substring(0, ix + 1);
				sPath = sPath.Substring(ix + 1);

				SaveFileDialog dlg = new SaveFileDialog();
				dlg.InitialDirectory = sDir;
				dlg.Filter = "엑셀 xls Files|*.xls";
				dlg.FileName = sPath;

				if (dlg.ShowDialog(null) != DialogResult.OK)
					return;

				sPath = dlg.FileName;
			}
			Save_repoExcel(sPath, _divi0);
		}

		public static void Save_repoExcel(string _sPath, TDivi _divi0)
		{
			if (m == null)
				m = new URepoExcel();
			m.Savez_repoExcel(_sPath, _divi0);
		}

		/// <summary>
		/// Opens the workbook with the inherited vbWiel_repoExcel and writes the header into row 1.
		/// The tree is then written starting at row 2, and the workbook is saved under the same
		/// path.
		/// </summary>
		private void Savez_repoExcel(string _sPath, TDivi _divi0)
		{
			vbWiel_repoExcel(_sPath);
			MakeHeadRome(x_ws);

			WielDivi_repo(_divi0, true);

			ySaveAs(_sPath);
		}

		/// <summary>
		/// Walks the tree depth first. The top call resets the row counter and writes no row for
		/// the root; each descendant gets the next row. Levels 1 to 4 put the label in columns A to
		/// D, and deeper levels stay in D; for example, level 3 at row 5 writes to "C5". Parse_divi
		/// fills columns F to I.
		/// </summary>
		public void WielDivi_repo(TDivi _div, bool _bFirs)
		{
			if (_bFirs)
			{
				nRowCurr_repo = 1;
			}
			else
			{
				nRowCurr_repo++;
				string sj;
				string sr;

				sr = nRowCurr_repo.ToString();

				char cl = 'A';
				byte nLe = _div.nLeve_divi;
				if (nLe > 4)
					nLe = 4;
				cl += (char)(nLe - 1);
				sj = cl + sr;
				x_ws.Range[sj].Value2 = _div.gs_divi;

				sj = "E" + sr;
				x_ws.Range[sj].Value2 = _div.sDest_divi;

				object o1 = null;
				object o2 = null;
				object o3 = null;
				object o4 = null;
				_div.Parse_divi(ref o1, ref o2, ref o3, ref o4);

				sj = "F" + sr;
				x_ws.Range[sj].Value2 = o1;

				sj = "G" + sr;
				x_ws.Range[sj].Value2 = o2;

				sj = "H" + sr;
				x_ws.Range[sj].Value2 = o3;

				sj = "I" + sr;
				x_ws.Range[sj].Value2 = o4;

				sj = "J" + sr;
				x_ws.Range[sj].Value2 = _div.kgs_answeRepoExce;

				sj = "K" + sr;
				x_ws.Range[sj].Value2 = _div.kgs_answe1RepoExce;

				sj = "L" + sr;
				x_ws.Range[sj].Value2 = _div.sMemo_divi;

			}


			foreach (TDivi div_ch in _div.ram_divi)
			{
				WielDivi_repo(div_ch, false);
			}

			// After all descendants are written, the top call adds a score line in column A on the
			// next row, in the form nQuot1 over nQuot.
			if (_bFirs)
			{
				nRowCurr_repo++;
				string codi = "A" + nRowCurr_repo;
				Excel.Range scel = x_ws.Range[codi];
				string sTota = string.Format("점수 ({0:D}/{1:D})", _div.nQuot1_divi, _div.nQuot_divi);
				scel.Value2 = sTota;
			}

		}

		/// <summary>
		/// Writes the row 1 labels for columns A to L to match the columns that WielDivi_repo
		/// fills, and sets widths on D and F to L.
		/// </summary>
		public void MakeHeadRome(Excel._Worksheet _ws)
		{
			Excel.Range cel = _ws.Range["A1"];
			cel.Value2 = "구분1";
			cel.ColumnWidth.ToString();

			cel = _ws.Range["B1"];
			cel.Value2 = "구분2";

			cel = _ws.Range["C1"];
			cel.Value2 = "구분3";

			cel = _ws.Range["D1"];
			cel.Value2 = "구분4";
			cel.ColumnWidth = 16.8;

			cel = _ws.Range["E1"];
			cel.Value2 = "대상";

			cel = _ws.Range["F1"];
			cel.Value2 = "합1";
			cel.ColumnWidth = 4.2;

			cel = _ws.Range["G1"];
			cel.Value2 = "합2";
			cel.ColumnWidth = 4.2;

			cel = _ws.Range["H1"];
			cel.Value2 = "배점";
			cel.ColumnWidth = 4.2;

			cel = _ws.Range["I1"];
			cel.Value2 = "득점";
			cel.ColumnWidth = 4.2;

			cel = _ws.Range["J1"];
			cel.Value2 = "정답";
			cel.ColumnWidth = 33.6;

			cel = _ws.Range["K1"];
			cel.Value2 = "자동채점";
			cel.ColumnWidth = 33.6;

			cel = _ws.Range["L1"];
			cel.Value2 = "메모";
			cel.ColumnWidth = 30;
		}

	}
	/// <summary>
	/// Row and column are zero-based and shown one-based. Equals compares only the start row and
	/// column, so two cells with different fills or merge ends are still equal.
	/// </summary>
	[Serializable]
	public abstract class VCell
	{
		public VFill caFill_cell;
		public string sAlign_cell;
		public int nRow_cell;
		public int nCol_cell;
		public int nRow1_cell;
		public int nCol1_cell;
		public TRect rectLine;

		BitArray egg_cell = new BitArray(16);

		public VCell()
		{
			egg_cell[0] = false;
			egg_cell[1] = false;
		}

		public bool kbHasBottom
		{
			get { return egg_cell[0]; }
			set { egg_cell[0] = value; }
		}
		public bool kbHasRight
		{
			get { return egg_cell[1]; }
			set { egg_cell[1] = value; }
		}

		public override string ToString()
		{
			return string.Format("[{0:D}:{1:D}]", nRow_cell + 1, nCol_cell + 1);
		}

		public override bool Equals(object obj)
		{
			VCell cel = obj as VCell;

			if (cel == null)
				return false;

			if (nRow_cell != cel.nRow_cell)
				return false;

			if (nCol_cell != cel.nCol_cell)
				return false;

			return true;
		}

		/// <summary>
		/// nRow1_cell and nCol1_cell both zero mean the cell is not merged, and null is returned.
		/// Example: a cell at 0,0 with merge end 2,3 gives "[1:1]~[3:4]".
		/// </summary>
		public string gsMerge_cell()
		{
			if (nRow1_cell == 0 && nCol1_cell == 0)
				return null;

			string sr1 = string.Format("[{0:D}:{1:D}]", nRow1_cell + 1, nCol1_cell + 1);

			string sua1 = ToString() + "~" + sr1;
			return sua1;
		}
	}
}
