/*
 * Scores Access database exercises by opening an answer file and a question file through one
 * Access automation instance. The table designs of each file are read into their own Flax, and the
 * answer's queries, relations, forms, report, VBA and macro functions are filed as TDivi rows
 * under numbered sections. UEart owns the Access Application, UOffice opens one database on it,
 * Flax collects table properties and builds the table section, and VLand reads everything else.
 * The statics Flax.zz and VLand.land name the Flax being filled and the land whose database is
 * read, so they decide where drink reads from and writes to. u0_Office starts a new Access
 * instance on every call and yClose quits it again.
 */
namespace WELTERIX.Acce
{
	using System;
	using System.Windows.Forms;
    using Microsoft.Office.Interop.Access;
    using Microsoft.Office.Interop.Access.Dao;
    using Microsoft.Office.Core;
    using Microsoft.Vbe.Interop;

    public class UEart : WELTERIX.UEart
	{
        /// <summary>
        /// Every other class in this file reaches this instance through UEart.eart. It is null
        /// until makeAppli runs and again after endAppli succeeds.
        /// </summary>
        public Microsoft.Office.Interop.Access.Application x_appl;

        /// <summary>
        /// Casts the shared tat.r_E, so any code that reaches this file's types assumes that object
        /// is this subclass.
        /// </summary>
        public static new UEart eart { get{ return (UEart)tat.r_E;} }

        /// <summary>
        /// Called at the start of every u0_Office, so each database open gets a newly created
        /// Access instance.
        /// </summary>
        public void makeAppli()
        {
            try
            {
                x_appl = new Microsoft.Office.Interop.Access.Application();

                // Macros are disabled without prompts, so student files open without running their
                // code or stopping the automation.
                x_appl.AutomationSecurity = MsoAutomationSecurity.msoAutomationSecurityForceDisable;
            }
            catch
            {
                // If the Application cannot be created, a message is shown, tat.kb_pirate is set
                // and the WinForms application is asked to exit. x_appl then keeps whatever value
                // it had before.
                MessageBox.Show("오피스 액세스가 설치되어 있지 않습니다");
                tat.kb_pirate = true;
                System.Windows.Forms.Application.Exit();
                return;
            }
        }
		public override void Init_eart()
		{
		}

        /// <summary>
        /// Re-typed views of the base slots, so that code here can reach x_dbase without casting.
        /// </summary>
        public new UOffice kStud { get{ return (UOffice)base.kStud;} set{ base.kStud = value; } }
        public new UOffice kCrit { get{ return (UOffice)base.kCrit;} set{ base.kCrit = value; } }

        public override void NewStud()
		{
            // The slot is filled with this file's UOffice before the base method runs, so the base
            // works on the Access variant.
            kStud = new UOffice();
			base.NewStud();
		}

		public override void NewCrit()
		{
            kCrit = new UOffice();
            // Marks the critic's office before base.NewCrit runs.
            kCrit.kb_Crit = true;
			base.NewCrit();
		}

		public override WELTERIX.VLand NewLand(bool _bCrit)
		{
            // tat.xSupervise selects the land type: 0 gives the itq variant and any other value
            // gives this file's VLand.
            if(tat.xSupervise==0)
                return new WELTERIX.Acce.itq.VLand();
            else
                return new VLand();
		}

		public void endAppli()
		{
			if(x_appl!=null)
			{
				try
				{
                    // Quits Access without saving any open object, so reading a student or answer
                    // file never writes to it.
                    x_appl.Quit(AcQuitOption.acQuitSaveNone);
					x_appl = null;
				}
				catch
				{
					// A failed quit is handled like a failed start: a message is shown, the flag
					// is set and the application exits.
					MessageBox.Show("닫기 에러");
					tat.kb_pirate = true;
					System.Windows.Forms.Application.Exit();
				}
			}
		}

		public override void vOnQuit()
		{
			base.vOnQuit();
		}

		public override void s0Crit(string _s, bool _bShow)
		{
            // Names without one of the two 9-character suffixes return without calling the base.
            if (!_s.EndsWith("_정답.accdb") && !_s.EndsWith("_문제.accdb"))
                return;
            // Removes the 9-character suffix: "A01_정답.accdb" becomes "A01", which tripe later
            // extends again with each suffix.
            _s = _s.Substring(0, _s.Length - 9);
			base.s0Crit(_s, _bShow);
		}

		/// <summary>
		/// Loads the answer file into flax, reading the rest of it through Eat_Root, and the
		/// question file into bFlax, then scores the difference. The answer must be read first:
		/// wharf runs on flax while Flax.zz still points at bFlax, so it compares the answer
		/// against the question.
		/// </summary>
		public override bool tripe(WELTERIX.VLand _land, WELTERIX.UOffice _uoff, string _s)
		{
			VLand _land2 = (VLand)_land;
			// Runs the base reading before raNaFil is set, so raNaFil is still its previous value
			// during that call.
			_land2.vbEat_Root();
			_land2.raNaFil = _s;

			_land2.naFil = _land2.raNaFil + "_정답.accdb";
			// u0_Office opens whatever naFil names, so naFil must be set first.
			bool _b = _uoff.u0_Office();
			if(!_b)
				return false;

			// drink writes into Flax.zz, so it has to point at the answer's flax before the tables
			// are read.
			Flax.zz = _land2.flax;
			Flax.zz.drink();
			// Reads the rest of the answer file while its database is still open.
			_land2.Eat_Root();

			// The answer database has to be closed before the question file is opened in its
			// place.
			CloseOffiCrit();

			_land2.naFil = _land2.raNaFil + "_문제.accdb";
			_b = _uoff.u0_Office();
			if(!_b)
				return false;
			// The question's tables go into bFlax, and Flax.zz is left pointing at it for wharf.
			Flax.zz = _land2.bFlax;
			Flax.zz.drink();

			// wharf runs on the answer's flax and compares it with Flax.zz, which is now bFlax.
			_land2.flax.wharf();
			return true;
		}

        /// <summary>
        /// Reads the candidate's own tables into its flax after Eat_Root, and scores them as tripe
        /// scores the answer's: against the question's Flax, bFlax of the answer's copy.
        /// </summary>
        public override bool uTripe(WELTERIX.VLand _land, WELTERIX.UOffice _uoff, string _s)
        {
            // When the base step fails, nothing is read and false is returned.
            if (!base.uTripe(_land, _uoff, _s))
                return false;
            VLand _land2 = (VLand)_land;
            Flax.zz = _land2.flax;
            Flax.zz.drink();
            // The baseline is the root land's bFlax, so candidates are compared with the question
            // file that was read during tripe.
            Flax.zz = ((VLand)_land2.kRooc_Root).bFlax;
            _land2.flax.wharf();
            return true;
        }
    }

    public class UOffice : WELTERIX.UOffice
    {
        /// <summary>
        /// Null when no database is open; yClose uses it to decide whether to close one.
        /// </summary>
        public Database x_dbase;
 
         /// <summary>
         /// Closes the database if one is open, ignoring any error, then runs the base close and
         /// quits Access through endAppli even when no database was open.
         /// </summary>
         public override void yClose()
		{
			if(x_dbase!=null)
			{
				try
				{
                    UEart.eart.x_appl.CloseCurrentDatabase();
					x_dbase = null;
				}
				catch
				{
				}
			}
			base.yClose();

			UEart.eart.endAppli();
		}

        public override bool u0_Office()
        {
            UEart.eart.makeAppli();

 			string _naFil = kLand_offi.naFil;
			try
			{
                // Opens the file as not exclusive and with no password argument. Any failure here
                // shows a message and returns false without calling yClose.
                UEart.eart.x_appl.OpenCurrentDatabase(_naFil, false, null);
                x_dbase = UEart.eart.x_appl.CurrentDb();
			}
			catch
			{
				MessageBox.Show("액세스 파일을 열지 못했습니다");
				return false;
			}
			// CurrentDb can return null without throwing. In that case Access is shut down through
			// yClose before false is returned.
			if(x_dbase == null)
			{
                MessageBox.Show("문제가 발생했습니다.사용중인 엑세스를 닫거나 피씨를 재부팅 하세요.");
				yClose();
				return false;
			}

			return true;
		}


        public UOffice()
        {
        }
    }

	[Serializable]  
	public class Flax
	{
        /// <summary>
        /// Shared target for drink; each reading step must set it to the Flax it wants filled.
        /// </summary>
        public static Flax zz;

        /// <summary>
        /// Holds the table entries collected by drink. wharf compares them with another Flax's
        /// rTable to find a new table.
        /// </summary>
        public UArray rTable = new UArray(); 
        public CArray caValidationRule = new CArray();
        public CArray caDefaultValue = new CArray();
        public CArray caRequired = new CArray();
        public CArray caUnique = new CArray();
        public CArray caPrimary = new CArray() ;
        public CArray rIMEMode = new CArray();
        public UArray inputMask = new UArray();
        public UArray fmatField = new UArray();
        public UArray typeFiel = new UArray();
        public UArray caption = new UArray();

        public Flax()
        {
            // kb_sort_carr is set on six CArray fields only. rTable and the UArray fields keep
            // their defaults.
            caValidationRule.kb_sort_carr = true;
            caDefaultValue.kb_sort_carr = true;
            caRequired.kb_sort_carr = true;
            rIMEMode.kb_sort_carr = true;
            caUnique.kb_sort_carr = true;
            caPrimary.kb_sort_carr = true;
        }

        /// <summary>
        /// Reads through the database of the land being read (VLand.land), not through the Flax it
        /// runs on; results go to Flax.zz by way of VTable.
        /// </summary>
        public void drink()
        {
            foreach (TableDef tab in ((VLand)VLand.land).kOffice.x_dbase.TableDefs)
            {
                // A new VTable is created for each TableDef and not kept here, so anything it
                // records has to be stored by Eat_table itself.
                VTable ta = new VTable();
                ta.Eat_table(tab);
            }
		}

        public void wharf()
        {
            // The baseline comes from the static zz, not from a parameter, so the caller must set
            // zz before calling wharf.
            Flax _be = zz;

			// Keeps the tables in this Flax that the baseline lacks. For example, answer tables
			// {A, B, C} and question tables {A, B} leave C.
			UArray rEw = rTable.minus(_be.rTable, true);
			VTable rNewTable = null;
			if(rEw.Count>0)
			{
                // Only the first new table is used, even when the subtraction leaves more than
                // one.
                rNewTable = (VTable)rEw[0];
			}

            // Looks up section 0; Eat_Root uses the same key for its table and relation rows.
            TDivi rDivi = VLand.bob.ggDivi(new object[]{0, "문제1, DB구축"});
            TDivi _d, _di;

            _d = rDivi.prow("테이블");
            // The table row is set to quota 20, marked kb_valueClause and given tolerant
            // abnormality handling.
            _d.knQuota = 20;
            _d.kb_valueClause = true;
            _d.eAbnor = TDivi.eAbnorma.tolerant;

            // Each property list gets a child row only when it has entries, so an empty list adds
            // no row. Every child row has quota -4.
            if(caPrimary.Count>0) {
                _di = _d.prow("기본 키");
                _di.knQuota = -4;
                _di.ko_divi = caPrimary;
            }

            if(caRequired.Count>0) {
                _di = _d.prow("필수");
                _di.knQuota = -4;
                _di.ko_divi = caRequired;
            }

            if(caUnique.Count>0) {
                _di = _d.prow("유일한 값");
                _di.knQuota = -4;
                _di.ko_divi = caUnique;
            }

            if(rIMEMode.Count>0) {
                _di = _d.prow("IME 모드");
                _di.knQuota = -4;
                _di.ko_divi = rIMEMode;
            }

            if(caValidationRule.Count>0){
                _di = _d.prow("유효 룰");
                _di.knQuota = -4;
                _di.ko_divi = caValidationRule;
            }

            if(caDefaultValue.Count>0){
                _di = _d.prow("디폴트 값");
                _di.knQuota = -4;
                _di.ko_divi = caDefaultValue;
            }

            if (caption.Count > 0)
            {
                _di = _d.prow("캡션");
                _di.knQuota = -4;
                _di.ko_divi = caption;
            }


            // The baseline is used only for the table subtraction above. The property rows carry
            // this Flax's own lists unchanged.
            if (typeFiel.Count>0) {
                _di = _d.prow("데이터 형식");
                foreach(VField _vD in typeFiel) {
                    // Every field has a type; those of the imported table, taken out of rTable
                    // above, are left to its own section.
                    if (!rTable.Contains(_vD.table_field))
                        continue;
                    // One row per field, named by the field's ksName and holding its tYpe.
                    TDivi rOd = _di.prow(_vD.ksName);
                    rOd.knQuota = -4;
                    rOd.ko_divi = _vD.tYpe;
               }
            }


            if (fmatField.Count>0) {
                _di = _d.prow("형식 속성");
                // Format and input-mask entries are JFields. Each row is named after the wrapped
                // field jj and holds its wack value.
                foreach(JField rY in fmatField) {
                    TDivi rOi = _di.prow(rY.jj.ksName);
                    rOi.knQuota = -4;
                    rOi.ko_divi = rY.wack;
				}
            }

            if (inputMask.Count>0) {
                _di = _d.prow("입력 마스크");
                foreach(JField rV in inputMask) {
                    TDivi rOt = _di.prow(rV.jj.ksName);
                    rOt.knQuota = -4;
                    rOt.ko_divi = rV.wack;
               }
            }

            // This quota-5 row is created even when no new table was found. In that case the
            // method returns and the row stays without children.
            _d = rDivi.prow("외부 데이터 가져오기, 테이블 생성");
			_d.knQuota = 5;
            if (rNewTable == null)
						return;
            _di = _d.prow("테이블");
            _di.ko_divi = rNewTable.sName_table;

            _di = _d.prow("첫 번쨰 행은 열 머리글");
            // Records the new table's recoCoun under the header-row item.
            _di.ko_divi = rNewTable.recoCoun;
        }
    }

	[Serializable]
    public class VLand : WELTERIX.VLand
	{
        public new UOffice kOffice { get{ return (UOffice)Offic;} set{ Offic = value; } }

        /// <summary>
        /// The file name without its suffix; tripe sets it and adds each suffix to it.
        /// </summary>
        public string raNaFil = null;
        /// <summary>
        /// flax holds the tables of the land's own file; on the root land, tripe puts the question
        /// file's tables in bFlax.
        /// </summary>
        public Flax flax = new Flax();
        public Flax bFlax = new Flax();
        
        public System.Collections.ArrayList qLackey = new System.Collections.ArrayList();
        public CArray recordSource = new CArray();
        public VControl cmdOnClick = null;
        public System.Collections.ArrayList gaff = new System.Collections.ArrayList();
        public System.Collections.ArrayList sectBackColo = new System.Collections.ArrayList();
        public System.Collections.ArrayList afoCondit = new System.Collections.ArrayList();
 
        public System.Collections.ArrayList fielBound = new System.Collections.ArrayList();
        public System.Collections.ArrayList FieldBound = new System.Collections.ArrayList();
        public System.Collections.ArrayList txtCode = new System.Collections.ArrayList();
        public System.Collections.ArrayList TxtCode = new System.Collections.ArrayList();
 
        public System.Collections.ArrayList macroFuction = new System.Collections.ArrayList();
        public System.Collections.ArrayList eventProcedure = new System.Collections.ArrayList();
        public CArray caRelati = new CArray();
 
        public Exult xuRelati = new Exult();
        public Exult xuMacro = new Exult();        
        public Exult xuEventProcedure = new Exult();
        public Exult xuLackey = new Exult();
 

        public VQuery queryInsert;
		public System.Collections.ArrayList qQuery = new System.Collections.ArrayList();

        /// <summary>
        /// Forms found in the current project, collected by Eat_Root before any of them is read.
        /// </summary>
        private System.Collections.ArrayList yyVform = new System.Collections.ArrayList();

        /// <summary>
        /// Gathers VBA procedure text in eatVB and is turned into scoring rows near the end of
        /// Eat_Root.
        /// </summary>
        private QFunction qProc = new QFunction();
 


        public VLand()
        {
            recordSource.kb_sort_carr = true;
			caRelati.kb_proliferate = true;

            // The relation and lackey groups are named and added to gauche on construction. The
            // macro group is added only when Eat_Root finds macro functions.
            xuRelati.name = "relation";
            xuLackey.name = "lackey";
 			gauche.Add(xuRelati);
			gauche.Add(xuLackey);
        }

        private void eatVB()
        {
            VBProject p = null;
            try
            {
                // Reading the VBA project can throw. In that case procedures are skipped and the
                // rest of Eat_Root still runs.
                p = UEart.eart.x_appl.VBE.ActiveVBProject;
            }
            catch
            {
                return;
            }
            foreach (VBComponent vbc in p.VBComponents)
            {
                CodeModule cM = vbc.CodeModule;
                int n = cM.CountOfLines;
                if (n < 1)
                    continue;
                string s = cM[1, n];
                qProc.eat_qfunc(s);
            }
        }

        public override bool Eat_Root()
		{
            // eatVB must run before the event-procedure rows below, which read qProc.
            vbEat_Root();
            eatVB();

            TDivi di =VLand.bob.ggDivi(new object[]{0, "문제1, DB구축"});
            TDivi _sbd, _sbd2;
            TDivi _d = di.prow("테이블");
            // Sets quota 25 on the table row of section 0; wharf sets quota 20 on a row with the
            // same label when it runs.
            _d.knQuota = 25;
            _sbd = _d.prow("필드 속성");
            foreach (QueryDef q in kOffice.x_dbase.QueryDefs)
            {
                VQuery Q = new VQuery(this);
                // Each query is handed to a VQuery built on this land. qQuery and qLackey are read
                // later in this method.
                Q.Eat_query(q);
            }

			_d = di.prow("관계");
			_d.knQuota = 5;
            _d.kb_shareQuo = true;
            uint nR = 0;
            // On the root land, where kRooc_Root is null, each relation becomes a numbered row
            // ("1", "2", … for three relations). Its content and attributes go under that row,
            // with student sorting skipped for the attributes.
            foreach (Relation r in kOffice.x_dbase.Relations)
            {
                VRelation R = new VRelation();
                R.Eat_relation(r);
                if (kRooc_Root == null)
                {
                    nR++;
                    _sbd = _d.prow(nR.ToString());
                    xuRelati.Add(_sbd);
                    _sbd2 = _sbd.prow("내용");
                    _sbd2.ko_divi = R.ca_relat;
                    _sbd2 = _sbd.prow("속성");
                    _sbd2.kb_skipSortStud = true;
                    _sbd2.ko_divi = R.caAttri;
                }
                else
                {
                    // On other lands, the same two values go into a Spore that is added to
                    // xuRelati instead of a TDivi row.
                    Spore _spo = new Spore();
                    xuRelati.Add(_spo);
                    _spo.prow("내용", R.ca_relat);
                    _spo.prow("속성", R.caAttri);
                }
            }
 
            TDivi di1 =VLand.bob.ggDivi(new object[]{1, "문제2, 입력 및 수정 기능 구현"});
            TDivi di2 =VLand.bob.ggDivi(new object[]{2, "문제3, 조회 및 출력 기능 구현"});


            // Only the first report is read. It is opened in design view so that the Reports
            // collection holds it when it is looked up by name.
            if (UEart.eart.x_appl.CurrentProject.AllReports.Count > 0)
            {
                VReport rVREport = new VReport(this);

                AccessObject ao = UEart.eart.x_appl.CurrentProject.AllReports[0];
                rVREport.sName_vform = ao.Name;
                UEart.eart.x_appl.DoCmd.OpenReport(
                    rVREport.sName_vform,
                    AcView.acViewDesign);

                Report _rep = (Report)UEart.eart.x_appl.Reports[rVREport.sName_vform];
                rVREport.Eat_report(_rep, di2);
            }

			try {
                // If enumerating the forms throws, the error is ignored and the forms already
                // collected are kept.
                foreach (AccessObject a0bj in UEart.eart.x_appl.CurrentProject.AllForms)
                {
                    VForm _vform = new VForm(this);
                    _vform.sName_vform = a0bj.Name;
                    yyVform.Add(_vform);
               }
			}
			catch {}

            // Access's Forms collection holds only open forms, so every form is opened before any
            // is looked up by name below.
            foreach (VForm VF in yyVform)
            {
                UEart.eart.x_appl.DoCmd.OpenForm(
                    VF.sName_vform,
                    AcFormView.acNormal,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    AcFormOpenDataMode.acFormPropertySettings);
            }
            
            foreach (VForm vf in yyVform)
            {
                Microsoft.Office.Interop.Access.Form fo =  (Microsoft.Office.Interop.Access.Form)UEart.eart.x_appl.Forms[vf.sName_vform];
                vf.Eat_form(fo);
                
            }


            _d = di1.prow("폼");

            TDivi _sbd1 = _d.prow("폼 속성");
            _sbd1.knQuota = 6;
            _sbd1.kb_shareQuo = true;
            
            // Each form in gaff gets one row whose value lists its default view, navigation
            // buttons, dividing lines and record selectors as "label : value" strings.
            foreach (VForm vf in gaff)
            {
                TDivi sbd = _sbd1.prow(vf.sName_vform);
                CArray can = new CArray();
                can.kb_proliferate = true;
                can.Add( "기본 보기 : " + vf.defaView.ToString());
                can.Add("탐색 단추 : " + vf.navigaButton.ToString());
                can.Add("구분 선 : " + vf.dividLine.ToString());
                can.Add("레코드 선택기 : " + vf.recoSele.ToString());
                sbd.ko_divi = can;
            }

            _sbd1 = _d.prow("필드 바운드");
            _sbd1.knQuota = 3;
            if(fielBound.Count>0){
                foreach (VControl vc in fielBound)
                {
                    // Rows here are named "form:control" with no space, for example "F1:txt1". The
                    // other control rows below use "F1: txt1".
                    TDivi sbd = _sbd1.prow(vc.vform.sName_vform+":"+vc.sName);
                    sbd.ko_divi = vc.wack;
                }
            }

            _sbd1 = _d.prow("표시 형식");
            _sbd1.knQuota = 3;
            if (txtCode.Count > 0)
            {
                foreach (VControl vc in txtCode)
                {
                    TDivi sbd = _sbd1.prow(vc.vform.sName_vform + ": " + vc.sName);
                    sbd.ko_divi = vc.wack;
                }
            }


            // Each subform query gets a row named after the query and holding its s_query value.
            _d = di1.prow("하위 폼");
			_d.knQuota = 3;
            if (qLackey.Count > 0)
            {
                nR = 0;
                foreach (VQuery vq in qLackey)
                {
                    _sbd = _d.prow( vq.sName_query);
                    _sbd.ko_divi = vq.s_query;
                }
            }

            _sbd1 = di1.prow("조건부 서식");
            _sbd1.knQuota = 5;
            if (afoCondit.Count > 0)
            {
                // Each control with conditional formatting gets a condition row holding foCondi
                // and a format row holding FoCondi.
                foreach (VControl vc in afoCondit)
                {
                    TDivi sbd = _sbd1.prow(vc.vform.sName_vform + ": " + vc.sName);
                    _sbd = sbd.prow("조건"); 
                    _sbd.ko_divi = vc.foCondi;
                    _sbd = sbd.prow("서식");
                    _sbd.ko_divi = vc.FoCondi;
                }
            }

            // The macro row in section 1 gets a quota of 5 but no children here.
            _sbd1 = di1.prow("매크로");
            _sbd1.knQuota = 5;

            _d = di2.prow("필드 바운드");
            _d.knQuota = 5;
            if (FieldBound.Count > 0)
            {
                foreach (VControl vc in FieldBound)
                {
                    _sbd1 = _d.prow(vc.vform.sName_vform + ": " + vc.sName);
                    _sbd1.ko_divi = vc.wack;
                }
            }


            _d = di2.prow("표시 형식");
            _d.knQuota =5;
            // Unlike the neighbouring blocks, this loop has no count check; an empty TxtCode
            // simply adds no children.
            foreach (VControl vc in TxtCode)
                {
                    _sbd1 = _d.prow(vc.vform.sName_vform + ": " + vc.sName);
                    _sbd1.ko_divi = vc.wack;
                }


            _d = di2.prow("이벤트 프로시저");
            _d.knQuota =5;
             // rin_qfunc builds the event-procedure rows from the code that eatVB collected.
             if (qProc.Count>0)
             {
                 qProc.rin_qfunc(_d);
             }



            TDivi _tarD = VLand.bob.ggDivi(new object[]{3, "문제4, 처리 기능 구현"});
            _tarD.knQuota = 25;
            // Section 3 gets a quota of 25, shared across its rows through kb_shareGrand.
            _tarD.kb_shareGrand = true;

            _d = _tarD.prow("쿼리");
            foreach (VQuery vq in qQuery)
            {
                _sbd = _d.prow(vq.sName_query);
                _sbd.ko_divi = vq.s_query;
            }

            // The macro group is named and added to gauche only when macro functions exist. The
            // rows follow the same root and Spore split as the relations above, with jj as the
            // condition and Jj as the content.
            if (macroFuction.Count>0)
            {
                nR = 0;
                xuMacro.name = "macroFunction";
                gauche.Add(xuMacro);
                _d = _tarD.prow("매크로 함수");
                foreach (Hoot _hot in macroFuction)
                {
                    if (kRooc_Root == null)
                    {
                        nR++;
                        _sbd = _d.prow(nR.ToString());
                        xuMacro.Add(_sbd);
                        _sbd1 = _sbd.prow("조건");
                        _sbd1.ko_divi = _hot.jj;
                        _sbd1 = _sbd.prow("내용");
                        _sbd1.ko_divi = _hot.Jj;
                    }
                    else
                    {
                        Spore _spo = new Spore();
                        xuMacro.Add(_spo);
                        _spo.prow("조건", _hot.jj);
                        _spo.prow("내용", _hot.Jj);
                    }
                }
			}

 			// Returns true once everything is read; none of the steps above makes it return false.
 			return true;
		}


    }
}
