/*
 * Shows two side-by-side axHwpCtrl controls on the Form1 layout, with the save, criteria-update
 * and furl controls hidden. The constructor runs uNewHangu once, then reruns the layout on every
 * SizeChanged so the two controls keep filling the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WELTERIX
{
    public class CFormMuns : Form1
    {
        
        private IContainer components;
                
            public CFormMuns()
        {
            InitializeComponent();
            uNewHangu();
            this.SizeChanged += new EventHandler(Form1_SizeChanged);
        }
        /// <summary>
        /// Returns false and leaves every control untouched when base.uNewHangu returns false;
        /// otherwise it shows both controls before laying them out.
        /// </summary>
        public override bool uNewHangu()
        {
            if (base.uNewHangu() == false)
            {
                return false;
            }
            this.axHwpCtrl1.Visible = true;
            this.axHwpCtrl2.Visible = true;
            this.buttonExcelSave.Visible = false;
            this.buttonSave.Visible = false;
            this.buttonUpdaCrit.Visible = false;
            this.checkboFurl.Visible = false;
            uLoca_fo();
            return true;
        }
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            uLoca_fo();
        }
        public override void u0_form1()
        {
            // 부모는 신경 쓰지 않아도 된다.
        }
        /// <summary>
        /// Places the two controls after panel1 with 5-pixel gaps, each taking half of the
        /// remaining outer width less 20. Example: panel1.Right 200 and Size.Width 1066 give left
        /// 205 and width (1066-205)/2-20 = 410.
        /// </summary>
        public void uLoca_fo()
        {
            int aa = this.panel1.Right + 5;
            this.axHwpCtrl1.Left = aa;
            this.axHwpCtrl1.Top = cc.topF;
            int wid = (this.Size.Width - aa) / 2 -20;
            int heh = this.Size.Height - cc.topF - 60;
            this.axHwpCtrl1.Width = wid;
            this.axHwpCtrl2.Top = cc.topF;
            this.axHwpCtrl2.Left = this.axHwpCtrl1.Right + 5;
            this.axHwpCtrl2.Width = wid;
            this.axHwpCtrl1.Height = heh;
            this.axHwpCtrl2.Height = heh;
        }
        public override void uShowGrid(bool _bCrit)
        {
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFormMuns));
            this.SuspendLayout();
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 564);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormMuns";
            this.Text = "문서실무 한글";
            this.Controls.SetChildIndex(this.ButtOpenCrit, 0);
            this.Controls.SetChildIndex(this.ButtOpenStud, 0);
            this.Controls.SetChildIndex(this.textBoxCrit, 0);
            this.Controls.SetChildIndex(this.textBoxStud, 0);
            this.Controls.SetChildIndex(this.labelTotal, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.buttonUpdaCrit, 0);
            this.Controls.SetChildIndex(this.checkboLeader, 0);
            this.Controls.SetChildIndex(this.checkboFurl, 0);
            this.Controls.SetChildIndex(this.buttonExcelSave, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
