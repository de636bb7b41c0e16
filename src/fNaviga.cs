/*
 * Single shared window that draws the wrong parts of an answer. uShow_fnavi takes the UScri held
 * by a TDivi's answer and shows the instance zw, and each paint hands drawing to that object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace WELTERIX
{
	public class fNaviga : Form
	{
		public fNaviga()
		{
			InitializeComponent();
			rich1.Visible = false;
			rich2.Visible = false;
		}
		public static fNaviga zw = new fNaviga();
		/// <summary>
		/// Field initialisers run before the constructor body, so InitializeComponent can already
		/// use this size.
		/// </summary>
		System.Drawing.Size sz_fnavi = new System.Drawing.Size(cc.widFnavi, 700);



		UScri sc0;

		/// <summary>
		/// Hiding first lets Show with an owner be called on an open window, since that call throws
		/// for a form that is already visible.
		/// </summary>
		public void uShow_fnavi(TDivi _di)
		{
			if (Visible)
				Hide();
			sc0 = (UScri)_di.answe.ob_answe;
			Show(tat.form1);

		}
		/// <summary>
		/// sc0 is set only by uShow_fnavi, so painting before that call throws
		/// NullReferenceException.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			sc0.drawWrong(e.Graphics, this);
		}
		/// <summary>
		/// Forces a full repaint so the drawing is redone at the new size.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			Invalidate();
		}
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// Closing by the user only hides the window so the shared instance can be shown again.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rich1 = new System.Windows.Forms.RichTextBox();
			this.rich2 = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// rich1
			// 
			this.rich1.Location = new System.Drawing.Point(-2, 0);
			this.rich1.Name = "rich1";
			this.rich1.Size = new System.Drawing.Size(323, 67);
			this.rich1.TabIndex = 0;
			this.rich1.Text = "";
			// 
			// rich2
			// 
			this.rich2.Location = new System.Drawing.Point(327, 0);
			this.rich2.Name = "rich2";
			this.rich2.Size = new System.Drawing.Size(309, 67);
			this.rich2.TabIndex = 1;
			this.rich2.Text = "";
			// 
			// fNaviga
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = this.sz_fnavi;
			this.Controls.Add(this.rich2);
			this.Controls.Add(this.rich1);
			this.Name = "fNaviga";
			this.Text = "틀린부분";

			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.RichTextBox rich1;
		public System.Windows.Forms.RichTextBox rich2;
		#endregion

	}
}
