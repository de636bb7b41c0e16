/*
 * Holds application-wide static state: options, the current candidate, the user, supervision,
 * subject and mutant modes, window rectangles, and flags packed in one bit array. u0recta lays out
 * the windows from the primary screen's working area, vEquip records a module path in the current
 * user's registry and builds the USun once, and gsdyna turns any value into a string.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using Forms = System.Windows.Forms;


namespace WELTERIX
{
public class tat
	{
	public static UOptio				optio			= new UOptio();
	public static UCandi				candiEsti;

		#region Fields

		/// <summary>
		/// Only bits 2 and 3 are read here, through bMake and kb_pirate.
		/// </summary>
		static BitArray	eggTat = new BitArray(16);

	public	static UEart				r_E				= null;
	public	static USun					sun;
	
	/// <summary> tat 클래스 전체에서 정보 공유 </summary>
    public static		UMessen				messen_tat;

	public	static		CGridStu			gridStu;

	public	static		Array				aaxCell;

	public	static		CFormProg			formProg		= new CFormProg();
	public	static		Form1				form1			= null;

	public static string sVersio	= "v090520";

	public static Rectangle rectaFull;
	public static Rectangle rectaAppli;
	public static Rectangle rectaCrit;
	public static Rectangle rectaStud;
	public static string csTailFileCrit		= "cr";
	public static string csTailFileFruit	= "frui";
	#endregion


	#region Properties

	public static xeSubj			xSubj		= xeSubj.mix;
	public static xeUser			xUser		= xeUser.solution;
	public static xeSupervise		xSupervise	= xeSupervise.gartalin;
	public static xeMutant			xMutant		= xeMutant.norm;


	/// <summary> bMake : 오염으로 처리되었는지 여부 </summary>
	public static bool		bMake
			{
			get { return eggTat[2]; }
			set { eggTat[2] = value; }
			}

	/// <summary> kb_pirate : 주요 경로 과제.준거 파일 Read하는 시점 plug-in 또는 건네받음</summary>
	public static bool		kb_pirate		
			{
			get { return eggTat[3]; }
			set { eggTat[3] = value; }
			}
		
		/// <summary> web 유무에 대한 property</summary>
		public static bool		kbWeb
			{
			get { return (tat.xUser == xeUser.web); }
			}

		public static bool kbLeaders
			{
			get
				{
				if (tat.xMutant == xeMutant.leaders)
					{
					return true;
					}
				else
					{
					return false;
					}
				}
			}

		public static bool kbStudents
			{
			get
				{
				if (xSupervise == xeSupervise.students)
					{
					return true;
					}
				else
					{
					return false;
					}
				}
			}

		#endregion Properties



	/// <summary> 화면 작업 영역을 기준으로 각 창의 영역을 정한다 </summary>
	public static void	u0recta()
		    {
			// Example: a 1920x1080 area at the origin gives rectaCrit 960x720 on the left,
			// rectaStud 960x720 starting at x 960, and rectaAppli 1920x720; all three keep the
			// area's top edge.
			tat.rectaFull				= Screen.PrimaryScreen.WorkingArea;
			tat.rectaCrit				= tat.rectaFull;
			tat.rectaCrit.Width			= tat.rectaFull.Width / 2;
			tat.rectaCrit.Height		= tat.rectaFull.Height * 2 / 3;

			tat.rectaStud				= tat.rectaCrit;
			// Right is X plus Width, so the student window sits flush against the criteria window.
			tat.rectaStud.X				= tat.rectaCrit.Right;
			tat.rectaStud.Width			= tat.rectaCrit.Width;


			tat.rectaAppli				= tat.rectaFull;
			tat.rectaAppli.Height		= tat.rectaFull.Height * 2 / 3;

			}


	public static void	vEquip()
		{
		// 실행 파일이 있는 폴더 얻기
		String	sPath = Application.ExecutablePath;
		// Keeps the trailing separator, so the module name can be appended directly.
		int		p = sPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
		String	sDirectory = sPath.Substring(0, p + 1);
		String	modulePath = sDirectory + "AccessFree.dll";


		// CreateSubKey opens the key if it already exists, so repeated calls overwrite the value
		// instead of failing.
		RegistryKey		regKey = Registry.CurrentUser.CreateSubKey(@"Software\HNC\HwpCtrl\Modules");
		regKey.SetValue("AccessFree", modulePath);


		// The USun is built and initialised only on the first call; later calls keep it.
		if (tat.sun == null)
			{
			tat.sun = new USun();
			tat.sun.u0_sun();
			}
		}




	public static string		gsdyna(dynamic _dy)
		{
		// A null value gives an empty string instead of null; any other value uses its runtime
		// ToString.
		if ((_dy == null))
			{
			return "";
			}
		return _dy.ToString();
		}

	}
}
