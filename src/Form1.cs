/*
 * Runs the grading window: it loads a criteria file and then student answer files through the
 * shared tat.r_E object, and shows results in a CGridStu grid beside a CPanel. vNew_form1 must run
 * first because it registers the form in tat.form1 and builds the designer controls. Form1_Load
 * then creates and sizes the grid. uShowGrid refills the grid and panel from either the criteria
 * tree or the student tree. Cleanup goes through voDispose, which is reached from both the
 * Disposed event and the finalizer.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELTERIX {
	public class Form1 :Form  {
		public AxHWPCONTROLLib.AxHwpCtrl axHwpCtrl1;
		public AxHWPCONTROLLib.AxHwpCtrl axHwpCtrl2;
		public WELTERIX.CGridStu gridPess;

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.OpenFileDialog openFileDialog1;
		public System.Windows.Forms.Button buttonUpdaCrit;
		public System.Windows.Forms.Button ButtOpenCrit;
		public System.Windows.Forms.Button ButtOpenStud;
		public System.Windows.Forms.TextBox textBoxCrit;
		public System.Windows.Forms.TextBox textBoxStud;
		public System.Windows.Forms.Label labelTotal;
		public System.Windows.Forms.Button buttonSave;
		public System.Windows.Forms.CheckBox checkboLeader;
		public System.Windows.Forms.CheckBox checkboFurl;
		public System.Windows.Forms.Button buttonExcelSave;
		public CPanel panel1;
		public System.Windows.Forms.Label label1;

		public Form1() {
			// The option is set before vNew_form1 so the checkbox below can mirror it. Setting
			// Checked to true also raises checkboFurl_CheckedChanged, which stores the value
			// again.
			tat.optio.kb_FurlGrid = true;
			vNew_form1();

			this.Activated += new EventHandler(Form1_Activated);
			// The Leaders checkbox stays visible only in prometric mode.
			if (tat.xSupervise != xeSupervise.prometric) {
				checkboLeader.Visible = false;
			}
			checkboFurl.Checked = tat.optio.kb_FurlGrid;
			TGenus subj = Qaa.kgGenus;
			if (subj != null) {
				this.Text = subj.sOrgan + "   " + subj.sSubj_genus;
			}

		}
        /// <summary>
        /// Unlike the default constructor, this one does not hook Activated, hide checkboLeader or
        /// put the genus text in the title.
        /// </summary>
        public Form1(UMessen _messen) {
            vNew_form1();
            tat.messen_tat = _messen;
        }

		~Form1() {
			voDispose();
		}

		private void Form1_Load(object sender, System.EventArgs e) {
			// The grid is laid out here, before the size lines below run, so uSize_form works from
			// the designer size of the form.
			u0_form1();
			this.Left = 0;
			this.Top = 0;
			this.Height = Screen.PrimaryScreen.Bounds.Height;
			this.Width = 1660;
		}
		private void Form1_Activated(object sender, System.EventArgs e) {
			if (tat.kb_pirate) {
				Application.Exit();
			}
		}
		protected override void WndProc(ref Message m) {
			// 0x4A is WM_COPYDATA: LParam points to a COPYDATASTRUCT whose lpData is read as a
			// UTF-16 string and shown. Every other message goes to the base handler.
			if (m.Msg == 0x4A) {
				//EXE interface
				Win32API.Win32.CopyDataStruct st = (Win32API.Win32.CopyDataStruct)Marshal.PtrToStructure(m.LParam, typeof(Win32API.Win32.CopyDataStruct));
				string sValue = Marshal.PtrToStringUni(st.lpData);
				MessageBox.Show(sValue);
			} else {
				base.WndProc(ref m);
			}
		}
		/// <summary>
		/// Returns false if the controls already exist or if either BeginInit or EndInit throws.
		/// Both controls are added hidden, so they are only usable once this returns true.
		/// </summary>
		public virtual bool uNewHangu() {
			if (this.axHwpCtrl1 != null) {
				return false;
			}
				axHwpCtrl1 = new AxHWPCONTROLLib.AxHwpCtrl();
				axHwpCtrl2 = new AxHWPCONTROLLib.AxHwpCtrl();
            try
            {
                ((System.ComponentModel.ISupportInitialize)(this.axHwpCtrl1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.axHwpCtrl2)).BeginInit();
            }catch
            {
                MessageBox.Show("한글("  +"한글과 컴퓨터)가 설치되어 있지 않습니다");
                return false;
            }            
			// 
			// axHwpCtrl1
			// 
			this.axHwpCtrl1.Enabled = true;
			this.axHwpCtrl1.Location = new System.Drawing.Point(0, 72);
			this.axHwpCtrl1.Name = "axHwpCtrl1";
			this.axHwpCtrl1.Size = new System.Drawing.Size(426, 100);
			this.axHwpCtrl1.TabIndex = 13;
			this.axHwpCtrl1.Visible = false;
			// 
			// axHwpCtrl2
			// 
			this.axHwpCtrl2.Enabled = true;
			this.axHwpCtrl2.Location = new System.Drawing.Point(469, 72);
			this.axHwpCtrl2.Name = "axHwpCtrl2";
			this.axHwpCtrl2.Size = new System.Drawing.Size(455, 100);
			this.axHwpCtrl2.TabIndex = 14;
			this.axHwpCtrl2.Visible = false;
			this.Controls.Add(this.axHwpCtrl2);
            this.Controls.Add(this.axHwpCtrl1);
            try
            {
                ((System.ComponentModel.ISupportInitialize)(this.axHwpCtrl1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.axHwpCtrl2)).EndInit();
            }catch
            {
                MessageBox.Show("한글("  +"한글과 컴퓨터)가 설치되어 있지 않습니다");
                return false;
            }
			return true;
		}

		private void vNew_form1() {
			// The form is published before vEquip and InitializeComponent run, and later handlers
			// such as buttonUpdaCrit_Click reach the grid through tat.form1.
			tat.form1 = this;

			tat.vEquip();
			InitializeComponent();
			this.Disposed += new EventHandler(Form1_Disposed);

			// The icons come from CFormProg's resources, not Form1's.
			cc.resourc = new System.ComponentModel.ComponentResourceManager(typeof(CFormProg));
			// A cnc user gets its icon whatever the supervise mode is; otherwise the supervise
			// mode picks the icon, and kocha is the fallback.
			if (tat.xUser == xeUser.cnc) {
				this.Icon = (Icon)cc.resourc.GetObject("lanvito");
			} else if (tat.xSupervise == xeSupervise.itq) {
				this.Icon = (Icon)cc.resourc.GetObject("itq");
			} else if (tat.xSupervise == xeSupervise.diat) {
				this.Icon = (Icon)cc.resourc.GetObject("diat");
			} else if (tat.xSupervise == xeSupervise.prometric) {
				this.Icon = (Icon)cc.resourc.GetObject("e_Test");
			} else {
				this.Icon = (Icon)cc.resourc.GetObject("kocha");
			}
			string title;
			// The title is a prefix chosen by user kind plus a suffix chosen by supervise mode. A
			// mode not listed here leaves only the prefix.
			if (tat.xUser == xeUser.cnc) {
				title = "lanviTo ";
			} else {
				title = "welvaVex ";
			}
			if (tat.xSupervise == xeSupervise.itq) {
				title += "ITQ";
			} else if (tat.xSupervise == xeSupervise.diat) {
				title += "DIAT";
			} else if (tat.xSupervise == xeSupervise.prometric) {
				title += "eTest";
			} else if (tat.xSupervise == xeSupervise.korcham) {
				title += "컴퓨터활용능력1급";
			} else if (tat.xSupervise == xeSupervise.korcham2) {
				title += "컴퓨터활용능력2급";
			}
			this.Text = title;
		}
        public virtual void u0_form1() {
            gridPess = new CGridStu();
            // The grid is stored in tat before it is sized and initialised.
            tat.gridStu = gridPess;
			this.uSize_form();
			gridPess.u0_gridCri();
			this.Controls.Add((Control)gridPess);
			gridPess.label_grid = this.labelTotal;
		}
		public virtual void uSize_form() {
			// panel1 sits at x 2 with width 275, so xBegin is 282. The grid fills the rest of the
			// width less 30 and the height below cc.topF less 60.
			int xBegin = panel1.Right + 5;
			gridPess.Location = new Point(xBegin, cc.topF);
			gridPess.Width = Size.Width - xBegin - 30;
			gridPess.Height = Size.Height - cc.topF - 60;


		}
		public virtual void uShowGrid(bool _bCrit) {
			TDiviRoot root;
			// The criteria tree is always shown unfolded, while the student tree follows the fold
			// option. Two blank rows are appended after filling, and the panel gets the same root.
			if (_bCrit) {
				root = tat.r_E.kLanc.divi0_Land;
				gridPess.Wiel_gridPess(root, null, true, false);
			} else {
				root = tat.r_E.kLanu.kRooc_Root.divi0_Land;
				gridPess.Wiel_gridPess(root, null, true, tat.optio.kb_FurlGrid);
			}
			gridPess.Rows.Add();
			gridPess.Rows.Add();
			panel1.u0_panel(root);
		}
		private void voDispose() {
			USun.cleaEart();
			if (URepoExcel.m != null) {
				URepoExcel.m.close_exc();
			}
		}
		private void Form1_Disposed(object sender, System.EventArgs e) {
			this.voDispose();
		}
		/// <summary>
		/// The start folder is set only for aso and cnc users.
		/// </summary>
		void ButtOpenCrit_Click(object sender, System.EventArgs e) {
			if (tat.xUser == xeUser.aso || tat.xUser == xeUser.cnc) {
				openFileDialog1.InitialDirectory = tat.sun.pathExe + UGiwu.folderCrite;
			}

			openFileDialog1.FileName = "";
			if (openFileDialog1.ShowDialog(this) == DialogResult.OK) {
                string naFil = openFileDialog1.FileName;
				// The license check runs on a lower-case copy with a trailing "cr" removed, so a
				// file and its cr variant pass or fail together.
				if (tat.sun.giwu_sun != null) {//한컴 라이센스 방식
					string lowerCase = naFil.ToLower();
					if (lowerCase.EndsWith("cr")) {
						lowerCase = lowerCase.Substring(0, lowerCase.Length - 2);
					}
					if (!tat.sun.giwu_sun.gbCerti_giwu(lowerCase)) {
						MessageBox.Show("허가되지 않은 정답파일 입니다.");
						Application.Exit();
					}
				}
				// A true result from NewEart means the file is rejected.
				if (tat.sun.NewEart(naFil)) {
					MessageBox.Show("잘못된 파일 확장자 입니다.");
					return;
				}
				int leng = naFil.Length;
                // When the name ends in the two-character criteria tail, that tail is cut off and
                // kb_LoadingCr is set, so s0Crit receives the base name.
                if (naFil.Substring(leng - 2).Equals(tat.csTailFileCrit)) {
					naFil = naFil.Substring(0, leng - 2);
					tat.r_E.kb_LoadingCr = true;
				} else {
					tat.r_E.kb_LoadingCr = false;
				}
				tat.r_E.s0Crit(naFil,true);
				this.Activate();
			}
		}
		private void ButtOpenStud_Click(object sender, System.EventArgs e) {
			// Student files are only accepted after criteria are loaded, since grading needs
			// kLanc.
			if (tat.r_E == null || tat.r_E.kLanc == null) {
				MessageBox.Show("정답파일을 먼저 여세요.");
				return;
			}
			// This local dialog hides the field of the same name, so the filter set here does not
			// carry over to the criteria dialog.
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = Qaa.gsFilter(false);
			openFileDialog1.FileName = "";
			if (openFileDialog1.ShowDialog(this) == DialogResult.OK) {
				string naFil = openFileDialog1.FileName;
				if (tat.sun.NewEart(naFil)) {
					MessageBox.Show("잘못된 파일 확장자 입니다.");
					return;
				}

				tat.r_E.s2Stud(naFil);
			}
			this.Activate();
		}
		private void Form1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
		}

		void buttonSave_Click(object sender, EventArgs e) {
			if (tat.r_E != null) {
				tat.r_E.vSaveCrit();
			}

		}

		void buttonUpdaCrit_Click(object sender, EventArgs e) {
			// Re-reads the loaded criteria, redraws the grid from them, and then clears the dirty
			// flag so the tree counts as in step with the grid.
			tat.r_E.uReCrit();
			tat.form1.gridPess.Wiel_gridPess(tat.r_E.kLanc.divi0_Land, null, true, false);
			tat.r_E.kLanc.divi0_Land.kb_Dirt_divir = false;
		}

		private void checkboLeader_CheckedChanged(object sender, EventArgs e) {
			if (((CheckBox)sender).Checked) {
				tat.xMutant = xeMutant.leaders;
			} else {
				tat.xMutant = xeMutant.norm;
			}
		}

		private void checkboFurl_CheckedChanged(object sender, EventArgs e) {
			bool value = ((CheckBox)sender).Checked;
			tat.optio.s1bFurlGrid(value);
		}

		private void buttonExcelSave_Click(object sender, EventArgs e) {
			if (tat.r_E == null) return;
			string naFil = null;
			// The student file name is preferred for the workbook path. Without either loaded
			// file, nothing is saved.
			if (tat.r_E.kLanu != null) {
				naFil = tat.r_E.kLanu.naFil;
			} else if (tat.r_E.kLanc != null) {
				naFil = tat.r_E.kLanc.naFil;
			} else return;
			URepoExcel.SavePath_repoExcel(naFil, this.gridPess.divi0_gridPess, true);
		}

		private void axHwpCtrl1_NotifyMessage(object sender, AxHWPCONTROLLib._DHwpCtrlEvents_NotifyMessageEvent e) {

		}

		private void axHwpCtrl2_NotifyMessage(object sender, AxHWPCONTROLLib._DHwpCtrlEvents_NotifyMessageEvent e) {

        }





        /// <summary>
        /// 사용하는 모든 리소스를 정리합니다.
        /// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.ButtOpenCrit = new System.Windows.Forms.Button();
			this.ButtOpenStud = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.textBoxCrit = new System.Windows.Forms.TextBox();
			this.textBoxStud = new System.Windows.Forms.TextBox();
			this.labelTotal = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonUpdaCrit = new System.Windows.Forms.Button();
			this.checkboLeader = new System.Windows.Forms.CheckBox();
			this.checkboFurl = new System.Windows.Forms.CheckBox();
			this.buttonExcelSave = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new WELTERIX.CPanel();
			this.SuspendLayout();
			// 
			// ButtOpenCrit
			// 
			this.ButtOpenCrit.Location = new System.Drawing.Point(1, 49);
			this.ButtOpenCrit.Name = "ButtOpenCrit";
			this.ButtOpenCrit.Size = new System.Drawing.Size(132, 30);
			this.ButtOpenCrit.TabIndex = 0;
			this.ButtOpenCrit.Text = "정답 열기";
			this.ButtOpenCrit.UseVisualStyleBackColor = true;
			this.ButtOpenCrit.Click += new System.EventHandler(this.ButtOpenCrit_Click);
			// 
			// ButtOpenStud
			// 
			this.ButtOpenStud.Location = new System.Drawing.Point(2, 109);
			this.ButtOpenStud.Name = "ButtOpenStud";
			this.ButtOpenStud.Size = new System.Drawing.Size(131, 29);
			this.ButtOpenStud.TabIndex = 1;
			this.ButtOpenStud.Text = "학생답안 열기";
			this.ButtOpenStud.UseVisualStyleBackColor = true;
			this.ButtOpenStud.Click += new System.EventHandler(this.ButtOpenStud_Click);
			// 
			// textBoxCrit
			// 
			this.textBoxCrit.Location = new System.Drawing.Point(2, 82);
			this.textBoxCrit.Name = "textBoxCrit";
			this.textBoxCrit.ReadOnly = true;
			this.textBoxCrit.Size = new System.Drawing.Size(275, 21);
			this.textBoxCrit.TabIndex = 4;
			// 
			// textBoxStud
			// 
			this.textBoxStud.Location = new System.Drawing.Point(2, 144);
			this.textBoxStud.Name = "textBoxStud";
			this.textBoxStud.ReadOnly = true;
			this.textBoxStud.Size = new System.Drawing.Size(275, 21);
			this.textBoxStud.TabIndex = 5;
			// 
			// labelTotal
			// 
			this.labelTotal.AutoSize = true;
			this.labelTotal.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.labelTotal.ForeColor = System.Drawing.Color.Red;
			this.labelTotal.Location = new System.Drawing.Point(94, 247);
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.Size = new System.Drawing.Size(49, 19);
			this.labelTotal.TabIndex = 6;
			this.labelTotal.Text = "점수";
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSave.Location = new System.Drawing.Point(805, 5);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(108, 25);
			this.buttonSave.TabIndex = 7;
			this.buttonSave.Text = "배점 설정 저장";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Visible = false;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonUpdaCrit
			// 
			this.buttonUpdaCrit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonUpdaCrit.Enabled = false;
			this.buttonUpdaCrit.Location = new System.Drawing.Point(919, 5);
			this.buttonUpdaCrit.Name = "buttonUpdaCrit";
			this.buttonUpdaCrit.Size = new System.Drawing.Size(108, 25);
			this.buttonUpdaCrit.TabIndex = 9;
			this.buttonUpdaCrit.Text = "정답 다시 읽기";
			this.buttonUpdaCrit.UseVisualStyleBackColor = true;
			this.buttonUpdaCrit.Visible = false;
			this.buttonUpdaCrit.Click += new System.EventHandler(this.buttonUpdaCrit_Click);
			// 
			// checkboLeader
			// 
			this.checkboLeader.AutoSize = true;
			this.checkboLeader.Location = new System.Drawing.Point(729, 11);
			this.checkboLeader.Name = "checkboLeader";
			this.checkboLeader.Size = new System.Drawing.Size(70, 16);
			this.checkboLeader.TabIndex = 10;
			this.checkboLeader.Text = "Leaders";
			this.checkboLeader.UseVisualStyleBackColor = true;
			this.checkboLeader.CheckedChanged += new System.EventHandler(this.checkboLeader_CheckedChanged);
			// 
			// checkboFurl
			// 
			this.checkboFurl.AutoSize = true;
			this.checkboFurl.Location = new System.Drawing.Point(248, 24);
			this.checkboFurl.Name = "checkboFurl";
			this.checkboFurl.Size = new System.Drawing.Size(88, 16);
			this.checkboFurl.TabIndex = 11;
			this.checkboFurl.Text = "오답만 보기";
			this.checkboFurl.UseVisualStyleBackColor = true;
			this.checkboFurl.CheckedChanged += new System.EventHandler(this.checkboFurl_CheckedChanged);
			// 
			// buttonExcelSave
			// 
			this.buttonExcelSave.Location = new System.Drawing.Point(381, 14);
			this.buttonExcelSave.Name = "buttonExcelSave";
			this.buttonExcelSave.Size = new System.Drawing.Size(96, 26);
			this.buttonExcelSave.TabIndex = 12;
			this.buttonExcelSave.Text = "엑셀로 저장";
			this.buttonExcelSave.UseVisualStyleBackColor = true;
			this.buttonExcelSave.Click += new System.EventHandler(this.buttonExcelSave_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label1.Location = new System.Drawing.Point(-2, 251);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 15);
			this.label1.TabIndex = 14;
			this.label1.Text = "채점 결과";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panel1.Location = new System.Drawing.Point(2, 287);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(275, 359);
			this.panel1.TabIndex = 13;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1300, 644);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonExcelSave);
			this.Controls.Add(this.checkboFurl);
			this.Controls.Add(this.checkboLeader);
			this.Controls.Add(this.buttonUpdaCrit);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.labelTotal);
			this.Controls.Add(this.textBoxStud);
			this.Controls.Add(this.textBoxCrit);
			this.Controls.Add(this.ButtOpenStud);
			this.Controls.Add(this.ButtOpenCrit);
			this.Name = "Form1";
			this.Text = "채점";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDoubleClick);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
