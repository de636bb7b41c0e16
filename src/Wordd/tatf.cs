/*
 * Word automation layer. Qa turns Word Range and Font readings into strings and reports Word's
 * undefined values with the label "혼합". UEart owns the single shared Word application and builds
 * the Word-specific land, student and criterion objects. UOffice opens each land's file read-only
 * into x_document and closes it without saving, and VBorder, VBorders and VFillFormat copy Word
 * border and fill properties into TCard values under a parent rule. Init_eart must run before
 * u0_Office, which reads UEart.x_appl.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft				;
using Microsoft.Win32		;
using Microsoft.Office.Interop.Word ;
namespace WELTERIX.Wordd
{
	public class Qa
	{
		/// <summary>
		/// True when the trimmed text has at least two characters and both its first and last
		/// characters have type 100 under tatf.gnTypeChar.
		/// </summary>
		public static	bool	gbCodeCharac(string		_s)
		{	if( _s == null) return false;
			_s = _s.Trim();
			int n = _s.Length;
			if(n < 2) return false;
			if( tatf.gnTypeChar(_s[0])		!= 100) return false;
			if( tatf.gnTypeChar(_s[n-1])	!= 100) return false;
			return true;
		}
		public	static	Microsoft.Office.Interop.Word.WdWrapType		
				gxWrapType(Microsoft.Office.Interop.Word.WdWrapType	_x)
		{		if( _x == WdWrapType.wdWrapSquare) return WdWrapType.wdWrapTight;
				return _x;
		}
		public	static	string		gsColor_qa	(object	_ob	)
		{	if( _ob == null) return null;
			if( _ob is string) return (string)_ob;
			// Strings pass through unchanged, and a no-highlight index is reported under the name
			// of wdAuto.
			if( _ob is WdColorIndex)
			{
				WdColorIndex eCoIn = (WdColorIndex)_ob;
				if( eCoIn == Microsoft.Office.Interop.Word.WdColorIndex.wdNoHighlight)
					_ob = WdColorIndex.wdAuto;
			}
			return _ob.ToString();
		}
		public	static	string		gsColorWord	(object	_ob	, bool _bBlack)
		{	if( _ob is WdColorIndex)
			{	Microsoft.Office.Interop.Word.WdColorIndex eCoIn = (WdColorIndex)_ob;
				bool b0 = false;
				// wdAuto becomes wdWhite; wdNoHighlight becomes wdBlack when _bBlack is set and
				// wdWhite otherwise; input that is not a WdColorIndex gives null.
				if( eCoIn == Microsoft.Office.Interop.Word.WdColorIndex.wdAuto) eCoIn=WdColorIndex.wdWhite;
				else switch(eCoIn)
				{	case	Microsoft.Office.Interop.Word.WdColorIndex.wdNoHighlight:
					b0 = true;
					break;
				}
				if(b0)
				{	if( _bBlack) eCoIn = Microsoft.Office.Interop.Word.WdColorIndex.wdBlack;
					else eCoIn = Microsoft.Office.Interop.Word.WdColorIndex.wdWhite;
				}
				return eCoIn.ToString();
			}
			return null;
		}
		/// <summary>
		/// Narrows the given Range in place by dropping leading and trailing characters whose
		/// gnTypeChar is above 10. With 2 such characters in front and 1 behind, Start moves up by
		/// 2 and End down by 1. If no character scores 10 or less, the range shrinks to its first
		/// character.
		/// </summary>
		public	static	Range	gRangePure	( Range	_ra	)
		{	if( _ra == null) return null;
			int nEnd = -1;
			string s0 = _ra.Text;
			if(s0 == null)	return _ra;
			int n = s0.Length;
			int n0 = 0;
			for(int i=0; i <n; i++)
			{	if( tatf.gnTypeChar(s0[i]) <= 10) {nEnd = i; break;} n0++;
			}
			if( nEnd < 0)
			{	_ra.End = _ra.Start+1;
				return _ra;
			}
			int n1 = 0;
			for(int i=n-1; i >=0; i--)
			{	if( tatf.gnTypeChar(s0[i]) <= 10)break ;		n1++;
			}
			_ra.Start += n0;
			_ra.End -= n1;
			return _ra;
		}
		public	static	object 	goFontSize0( Range	_ra	)
		{	if( _ra == null) return null;
			// A size above 1,000,000 or below zero is treated as mixed and becomes "혼합".
			object o = _ra.Font.Size;
			if( o is float)
			{	float f = (float)o;
				if( f > 1000000) o = "혼합";
				else if (f < 0) o = "혼합";
			}
			return o;
		}
		public	static	object 	goFontSize( Range	_ra	)
		{	_ra = gRangePure(_ra);		return goFontSize0(_ra);
		}
		public	static 	string 	gsFontName0(Range	_ra	)
		{	if( _ra == null) return null;
			string s = _ra.Font.Name;
			if( s != null)
			if( s.Length <= 0)	s = "혼합";
			return s;
		}
		public	static	string 	gsFontName(Range	_ra	)
		{	_ra = gRangePure(_ra);	return gsFontName0(_ra);
		}
		public	static	string 	gsFontColor0(Range	_ra	)
		{	if(_ra == null) return null;
			WdColorIndex co = _ra.Font.ColorIndex ;
			// 9999999 is Word's wdUndefined value, returned when the range mixes colours.
			if( (float)(int)co == 9999999) return "혼합";
			// Passes _bBlack as false, so a no-highlight colour reads as wdWhite.
			return gsColorWord( co , false);
		}
		public	static	string 	gsFontColor(Range	_ra	)
		{	_ra = gRangePure(_ra);	return gsFontColor0(_ra);
		}
		public	static	string 	gsFontScaling(Range	_ra	)
		{	_ra = gRangePure(_ra);
			if( _ra == null) return null;
			int nR = _ra.Font.Scaling;
			if( nR == 9999999) return "혼합";
			else return nR.ToString();
		}
		/// <summary>
		/// Styles from wdLineStyleDot through wdLineStyleDashDotDot, plus DashDotStroked, group as
		/// "Dot"; the two double styles group as "Double"; all others, including none, group as
		/// "Solid".
		/// </summary>
		public	static	string 	gsLineStyle(WdLineStyle _eLine)
		{	int i	= (int )_eLine;
			if( i >= (int)WdLineStyle.wdLineStyleDot && i <= (int)WdLineStyle.wdLineStyleDashDotDot)	return "Dot";
			if( i == (int)WdLineStyle.wdLineStyleDashDotStroked	)	return "Dot";
			if( i == (int)WdLineStyle.wdLineStyleDouble			)	return "Double";
			if( i == (int)WdLineStyle.wdLineStyleDoubleWavy		)	return "Double";
			return "Solid";
		}
	}

	/// <summary>
	/// Criterion-side office object, which differs only in having kb_Crit set to true.
	/// </summary>
	[Serializable()]
	public class UCrit : UOffice
	{	public UCrit( ) : base()
		{	kb_Crit = true;	}
	}
	
	public class UEart : WELTERIX.UEart
	{
		/// <summary>
		/// One Word application per process, shared by every UOffice through UEart.x_appl.
		/// </summary>
		public static Microsoft.Office.Interop.Word._Application x_appl;

		public UEart() : base()
		{
		}
		public override bool kbSandGlass {  
			// Assigning a value equal to kb_eating leaves the base setter uncalled.
			set {if( kb_eating == value) return; base.kbSandGlass = value;}}

		public override	void NewStud	()	
		{	kStud = new UStud();	
			base.NewStud();
		}
		public override	void NewCrit	()	
		{	kCrit = new UCrit();	
			base.NewCrit();
		}
		/// <summary>
		/// These new properties hide the base ones behind Word-specific types; each cast throws if
		/// the base holds a different type.
		/// </summary>
		public	new	VLand 	kLanu	
		{	get { return (VLand)((WELTERIX.UEart)this).kLanu;		}
			set { ((WELTERIX.UEart)this).kLanu = value;		}}
		public	new	VLand 	kLanc	
		{	get { return (VLand)((WELTERIX.UEart)this).kLanc;		}
			set { ((WELTERIX.UEart)this).kLanc = value;		}}


		public	new	UStud 	kStud	
		{	get { return (UStud)((WELTERIX.UEart)this).kStud;		}
			set { ((WELTERIX.UEart)this).kStud = value;		}}
		public	new	UCrit 	kCrit	
		{	get { return (UCrit)((WELTERIX.UEart)this).kCrit;		}
			set { ((WELTERIX.UEart)this).kCrit = value;		}}

		/// <summary>
		/// Chooses the land type: the itq variant under xeSupervise.itq, VLandLeader when
		/// tat.kbLeaders is set, and otherwise this namespace's VLand.
		/// </summary>
		public	override	WELTERIX.VLand	NewLand(bool _bCrit)
		{	if( tat.xSupervise == xeSupervise.itq)	return new			WELTERIX.Wordd.itq.VLand();
			if( tat.kbLeaders) return new	VLandLeader();
			return	new	VLand();
		}
		
		/// <summary>
		/// Word is started only once per process. Alerts and screen updates are
		/// turned off so that batch grading does not block.
		/// </summary>
		public override	void	Init_eart()
		{	if(x_appl != null)	return;
			try
			{
				x_appl = new Microsoft.Office.Interop.Word.Application();
			}catch
			{	MessageBox.Show("워드가 설치되어 있지 않습니다"); tat.kb_pirate = true; System.Windows.Forms.Application.Exit() ; }
			x_appl.ScreenUpdating = false;
			x_appl.DisplayAlerts = WdAlertLevel.wdAlertsNone;
		}
		public override	void vOnQuit()
		{	base.vOnQuit();
			try
			{	object oFalse = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
				object oDoc				= Microsoft.Office.Interop.Word.WdOriginalFormat.wdWordDocument;
				object origialFormat	= false;
				x_appl.Quit(ref oFalse, ref oDoc, ref origialFormat);
			}catch	{}
			
		}
	}
	
	public class UOffice : WELTERIX.UOffice
	{	public Document	x_document	;
		/// <summary>
		/// Closes the document without saving, swallows any error, and always calls base.yClose.
		/// </summary>
		public 	override void	yClose()
		{	if( x_document != null)
			{	object oFalse = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
				object o = System.Reflection.Missing.Value;
				try
				{		((Microsoft.Office.Interop.Word._Document)x_document).Close( ref oFalse , ref o, ref o);
						x_document = null;
				} catch{}
			}
			base.yClose();
		}

		public	string	ksPathXml
		{
			// A fixed scratch file under sPathDocume, which u0_Office overwrites with a flat XML
			// copy.
			get		{return tat.sun.sPathDocume+@"zzzz1.tmp";}
		}
		
		public override bool u0_Office()
		{	object missing		= false;
			object readOnly		= true;
			object foca = kLand_offi.naFil;
			object oMissing		= Missing.Value;
			try
			{	if( kLand_offi.kRooc_Root == null)
				{	if( int.Parse( UEart.x_appl.Version.Substring( 0, 2)) >= 14)
						((VLand		)kLand_offi).bVersi14 = true;
					else ((VLand	)kLand_offi).bVersi14 = false;
				}
				// The file is opened read-only; any failure leaves x_document null and leads to
				// the message below.
				x_document = UEart.x_appl.Documents.Open
				( ref	foca,	ref		missing,	ref	readOnly,	ref missing,
 				ref oMissing,	ref		oMissing,	ref	oMissing,	ref	oMissing,
				  ref oMissing,	ref		oMissing,	ref oMissing,	ref	readOnly,
				   ref missing,	ref		oMissing ,	ref	readOnly,	ref oMissing
				);
			} catch { x_document = null;	}
			if( x_document ==  null)
			{	MessageBox.Show("MS 워드 채점 중에는 해당 파일을 닫고 채점하세요..\n  파일을 읽지 못했습니다");
				return false;
			}
			// The flag is read from the criterion land kLanc. The document is saved as Word flat
			// XML to ksPathXml, closed, and the original file is reopened, so x_document again
			// refers to it.
			if( ((VLand)kLand_offi).kLanc.bVersi14)
			{	object oPathXml	= ksPathXml;
				object oFormat	= Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatFlatXML;
				object oTypeMissing	= Type.Missing;
				((Microsoft.Office.Interop.Word._Document)x_document).SaveAs2(
					 ref oPathXml, ref oFormat,
					 ref oMissing	, ref oMissing, ref oMissing	, ref oMissing,
					 ref readOnly, ref oTypeMissing, ref oTypeMissing	, ref oTypeMissing	   , ref oTypeMissing,
					ref oTypeMissing, ref oTypeMissing, ref oTypeMissing, ref oTypeMissing, ref oTypeMissing, ref oTypeMissing	);

				Document doc = (Document)x_document;
				oMissing		= Type.Missing;
				((Microsoft.Office.Interop.Word._Document)doc).Close( ref oMissing,ref oMissing, ref oMissing);
				foca = kLand_offi.naFil;
				oMissing		= Missing.Value;
				x_document = UEart.x_appl.Documents.Open
				( ref	foca,	ref		missing,	ref	readOnly,	ref missing,
 				ref oMissing,	ref		oMissing,	ref	oMissing,	ref	oMissing,
				  ref oMissing,	ref		oMissing,	ref oMissing,	ref	readOnly,
				   ref oMissing,	ref		oMissing ,	ref	readOnly,	ref oMissing
				);
			}
			return true;
		}
	}
	
	[Serializable()]
	public class UStud : UOffice
	{	public UStud() : base()
		{
		}
	}
	[Serializable()]
	public class VBorder :WRule
	{
		private	TCard eColor		=	new TCard("색 Color");
		private	TCard eLineStyle	=	new TCard("스타일 Style");
		private	TCard eLineWidth	=	new TCard("너비 Width");
		public	VBorder()
		{
			s_rule = "테두리 Border"	;
			AddCard( eColor )		;
			AddCard( eLineStyle )	;
			AddCard( eLineWidth )	;
		}
		public	override void Digest(bool _bAbso)
		{	base.Digest(_bAbso);
		}
		public bool Eat_border(Microsoft.Office.Interop.Word.Border _bo, WRule _rule)
		{	if( _bo.Visible == false) 			return false;
			eat_rule(_rule);
			eLineWidth.ko_Card	= _bo.LineWidth;
			if((int)eLineWidth.ob_Card == -1)			return true;
			eColor.ko_Card		= _bo.Color;
			eLineStyle.ko_Card	= _bo.LineStyle;
			return true;
		}
	}
	[Serializable()]
	public class VBorders :WRule
	{	private VBorder		dauLeft
		{	get {return (VBorder)raRule_rule[0];}	set { raRule_rule[0] = value;}}
		private VBorder		dauRight
		{	get {return (VBorder)raRule_rule[1];}	set { raRule_rule[1] = value;}}
		private VBorder		dauTop
		{	get {return (VBorder)raRule_rule[2];}	set { raRule_rule[2] = value;}}
		private VBorder		dauBottom
		{	get {return (VBorder)raRule_rule[3];}	set { raRule_rule[3] = value;}}
		public VBorders() : base()
		{	AddRule( new VBorder());
			AddRule( new VBorder());
			AddRule( new VBorder());
			AddRule( new VBorder());
			dauLeft.s_rule		=	"왼쪽 Left"		;
			dauRight.s_rule		=	"오른쪽 Right"	;
			dauTop.s_rule		=	"위쪽 Top"		;
			dauBottom.s_rule	=	"아래쪽 Bottom"	;
			s_rule = "테두리 선 Borders";
		}
		public	override	void Digest(bool _bAbso)
		{	base.Digest(_bAbso);
		}
	}
	[Serializable()]
	public	class	VCell : WELTERIX.VCell
	{	public VCell()
		{
		}
		public void Eat_cell(Microsoft.Office.Interop.Word.Cell _ce)
		{
		}
	}
	[Serializable()]
	public	class	VFillFormat : WRule
	{
		private TCard	oType            = new TCard("Type");
		private TCard	oPattern         = new TCard("무늬");
		private TCard	oGradientStyle   = new TCard("그라데이션 스타일");
		private TCard	oGradientVariant = new TCard("그라데이션 Variant");
		private TCard	oBackColorRGB    = new TCard("색");
		private TCard	oForeColorRGB    = new TCard("배경색");

		public	VFillFormat() :base()
		{
			s_rule = "Fill Format (채우기)";
			AddCard(oType)			;
			AddCard(oPattern)		;
			AddCard(oGradientStyle)	;
			AddCard(oGradientVariant);
			AddCard(oBackColorRGB)	;
			AddCard(oForeColorRGB)	;
		}
		public override void Digest(bool _bAbso)
		{	base.Digest(_bAbso);
		}
		public bool Eat_fillFormat( Microsoft.Office.Interop.Word.FillFormat _fo, WRule  _ru)
		{	if( _fo.Visible.Equals( Microsoft.Office.Core.MsoTriState.msoTrue) == false)	return false;
			// Marks this rule eaten and links it to _ru before the six fill properties are copied.
			eat_rule(_ru)	;
			oType.ko_Card			= _fo.Type			;
			oPattern.ko_Card		= _fo.Pattern		;
			oGradientStyle.ko_Card	= _fo.GradientStyle	;
			oGradientVariant.ko_Card= _fo.GradientVariant;
			oBackColorRGB.ko_Card	= _fo.BackColor		;
			oForeColorRGB.ko_Card	= _fo.ForeColor		;
			return true;
		}
	}
}
