using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace WELTERIX.Tests
{
    // The main window as a user drives it, on the Word e-Test samples (185/209: the body's font size
    // is wrong, and no web search is given). ShowDialog and MessageBox.Show block under Xvfb, so the
    // dialogs a click opens are answered by Dialogs from a timer on the UI thread.
    public class WindowTests
    {
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        // Answers the modal forms that come up in turn: a file dialog by the next step, a message box
        // by closing it (its text is kept).
        sealed class Dialogs : IDisposable
        {
            readonly Timer timer = new Timer { Interval = 100 };
            readonly Queue<Action<Form>> steps;
            readonly List<Form> seen = new List<Form>();
            public readonly List<string> Messages = new List<string>();
            public Dialogs(params Action<Form>[] s)
            {
                steps = new Queue<Action<Form>>(s);
                timer.Tick += (o, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && !seen.Contains(x));
                    if (f == null) return;
                    seen.Add(f);
                    if (f.GetType().GetField("msgbox_text", Own)?.GetValue(f) is string text) { Messages.Add(text); f.Close(); }
                    else if (steps.Count > 0) steps.Dequeue()(f);
                    else f.Close();
                };
                timer.Start();
            }
            public void Dispose() => timer.Dispose();
        }
        // Types the file's path into the file dialog and accepts it (empty: accepts the proposed name).
        static Action<Form> Pick(string path) => f =>
        {
            var dlg = f.GetType().GetField("owner", Own).GetValue(f);
            if (path != null) ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Own).GetValue(dlg)).Text = path;
            ((Button)f.AcceptButton).PerformClick();
        };
        static readonly Action<Form> Cancel = f => ((Button)f.CancelButton).PerformClick();

        static List<string> Click(Button b, params Action<Form>[] steps)
        {
            using (var d = new Dialogs(steps)) { b.PerformClick(); return d.Messages; }
        }

        // The e-Test program as it starts: a new window, no subject chosen yet.
        static Form1 Start(xeSupervise body = xeSupervise.prometric)
        {
            tat.xSupervise = body; tat.xMutant = xeMutant.norm; tat.xSubj = xeSubj.mix;
            Qaa.vInit_qa(true);
            tat.form1?.Dispose();
            return Behind.Window();
        }
        static Form1 Graded()
        {
            var f = Start();
            Click(f.ButtOpenCrit, Pick(Behind.Data("Word/etest_key.docx")));
            Click(f.ButtOpenStud, Pick(Behind.Data("Word/etest_cand.docx")));
            return f;
        }
        static CRowPess Row(Form1 f, string name) => f.gridPess.Rows.OfType<CRowPess>().First(r => r.divi_rowPess.s0_divi == name);
        // Types a score into the row's 득점 cell, as the grader does.
        static CRowPess Edit(Form1 f, string name, string score)
        {
            var g = f.gridPess;
            var row = Row(f, name);
            g.CurrentCell = row.Cells[g.ColuQuotaTake.Index];
            g.BeginEdit(true);
            g.EditingControl.Text = score;
            g.EndEdit();
            return row;
        }
        static IEnumerable<TDivi> Below(TDivi d) => d.ram_divi.Cast<TDivi>().SelectMany(c => new[] { c }.Concat(Below(c)));

        [Fact]
        public void KeyFillsGridAndPillars()
        {
            var f = Start();
            Click(f.ButtOpenCrit, Pick(Behind.Data("Word/etest_key.docx")));
            var root = tat.r_E.kLanc.divi0_Land;
            Assert.Equal("welvaVex eTest", f.Text);
            Assert.Equal(Below(root).Count(), f.gridPess.Rows.OfType<CRowPess>().Count());
            var title = Row(f, "제목 입력");   // sections, target, points, answer
            Assert.Equal(new object[] { "2.제목 입력", null, null, null, (short)2, null, "문서 작성", null },
                title.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(root.ram_divi.Cast<TDivi>().Select(d => d.gs_divi),
                f.panel1.Controls.OfType<Button>().Select(b => b.Text));
            Assert.Equal("0/209", f.labelTotal.Text);
            // Grading a candidate replaces the pillars; the old ones are let go, not kept hidden.
            var before = f.panel1.Controls.Cast<Control>().ToList();
            Click(f.ButtOpenStud, Pick(Behind.Data("Word/etest_cand.docx")));
            Assert.All(before, c => Assert.True(c.IsDisposed));
            Assert.Equal(before.Count, f.panel1.Controls.Count);
        }

        [Fact]
        public void CandidateShowsScoresAndWrongOnly()
        {
            var f = Graded();
            Assert.Equal("185/209", f.labelTotal.Text);
            var size = Row(f, "글자크기");
            Assert.Equal("n", size.Cells[f.gridPess.ColuQuotaTake.Index].Value);
            Assert.Equal("11", size.Cells[f.gridPess.ColuAnswStud.Index].Value);
            Assert.True(f.checkboFurl.Checked);
            Assert.All(f.gridPess.Rows.OfType<CRowPess>(), r => Assert.True(r.divi_rowPess.kb_wrong_divi));
            f.checkboFurl.Checked = false;
            Assert.Equal(Below(tat.r_E.kLanu.kRooc_Root.divi0_Land).Count(), f.gridPess.Rows.OfType<CRowPess>().Count());
        }

        [Fact]
        public void ScoreEditChangesTotal()
        {
            var f = Graded();
            var size = Edit(f, "글자크기", "y");
            Assert.Equal((short)4, size.mm_rowPess.Cells[f.gridPess.ColuQuotaTake.Index].Value);   // all of its font is right now
            Assert.Equal("189/209", f.labelTotal.Text);
        }

        [Fact]
        public void ScoreEditLiftsPenalty()
        {
            // ITQ Excel: the candidate's value axis has no gridlines, so 첫번째 값 takes its -5.
            var f = Start(xeSupervise.itq);
            Click(f.ButtOpenCrit, Pick(Behind.Data("Excel/itq_key.xlsx")));
            Click(f.ButtOpenStud, Pick(Behind.Data("Excel/itq_cand.xlsx")));
            Assert.Equal("359/500", f.labelTotal.Text);
            Edit(f, "눈금선 표시", "y");
            Assert.Equal("364/500", f.labelTotal.Text);
            // ITQ Access: all six field types are wrong, 24 against the table's 20, which stays at 0;
            // lifting one penalty leaves it there, lifting a second gives 4.
            f = Start(xeSupervise.itq);
            Click(f.ButtOpenCrit, Pick(Behind.Data("Access/itq_정답.accdb")));
            Click(f.ButtOpenStud, Pick(Behind.Data("Access/itq_types_cand.accdb")));
            Assert.Equal("75/95", f.labelTotal.Text);
            Edit(f, "회원:이름:", "0");
            Assert.Equal("75/95", f.labelTotal.Text);
            Edit(f, "회원:회원ID:", "0");
            Assert.Equal("79/95", f.labelTotal.Text);
        }

        [Fact]
        public void ExcelReportIsSavedUnlessCancelled()
        {
            var f = Graded();
            string path = tat.r_E.kLanu.naFil + "_repo.xls";
            File.Delete(path);
            Click(f.buttonExcelSave, Cancel);
            Assert.False(File.Exists(path));
            Click(f.buttonExcelSave, Pick(null));
            var ws = StubXml.Load<Excel.Workbook>(path).Worksheets[1];
            File.Delete(path);
            Func<string, object> at = a => ws.Range[a].Value2;
            Assert.Equal(new object[] { "구분1", "구분2", "구분3", "구분4", "대상", "합1", "합2", "배점", "득점", "정답", "자동채점", "메모" },
                "ABCDEFGHIJKL".Select(c => at(c + "1")));
            var items = Below(tat.r_E.kLanu.kRooc_Root.divi0_Land).ToList();   // one row each from row 2 on
            int row = items.FindIndex(d => d.s0_divi == "글자크기" && d.kb_wrong_divi) + 2;
            Assert.Equal(new object[] { "2-글자크기", "y", "n", 10.0, 11.0 }, "DHIJK".Select(c => at(c.ToString() + row)));
            Assert.Equal("점수 (185/209)", at("A" + (items.Count + 2)));
        }

        [Fact]
        public void LeadersBoxGradesLeadersLands()
        {
            var f = Start();
            Assert.True(f.checkboLeader.Visible);
            f.checkboLeader.Checked = true;
            try
            {
                Click(f.ButtOpenCrit, Pick(Behind.Data("Word/leaders_key.docx")));
                Click(f.ButtOpenStud, Pick(Behind.Data("Word/leaders_cand.docx")));
                Assert.IsType<Wordd.VLandLeader>(tat.r_E.kLanu);
                Assert.Equal("156/224", f.labelTotal.Text);
            }
            finally { f.checkboLeader.Checked = false; }
        }

        [Fact]
        public void TypedTextOpensNavigator()
        {
            var f = Graded();
            var g = f.gridPess;
            f.checkboFurl.Checked = false;
            var text = Row(f, "내용입력");
            g.CurrentCell = text.Cells[g.ColuAnswCrit.Index];
            typeof(DataGridView).GetMethod("OnCellClick", Own).Invoke(g, new object[] { new DataGridViewCellEventArgs(g.ColuAnswCrit.Index, text.Index) });
            var navi = fNaviga.zw;
            GC.SuppressFinalize(navi);   // like the main window: never closed here, so not finalized at exit
            Assert.True(navi.Visible);
            using (var bmp = new System.Drawing.Bitmap(navi.ClientSize.Width, navi.ClientSize.Height))
            {
                navi.DrawToBitmap(bmp, new System.Drawing.Rectangle(System.Drawing.Point.Empty, bmp.Size));
                Assert.Contains(Enumerable.Range(0, 200).SelectMany(x => Enumerable.Range(0, 20).Select(y => bmp.GetPixel(x, y))),
                    p => p.R < 60 && p.G < 60 && p.B < 60);   // the compared text, drawn in black
            }
            navi.Hide();
            // navi_land hands the candidate's file to the system to open; nothing here opens a .docx.
            g.CurrentCell = text.Cells[g.ColuAnswStud.Index];
            var e = Assert.Throws<TargetInvocationException>(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", Own)
                .Invoke(g, new object[] { new DataGridViewCellEventArgs(g.ColuAnswStud.Index, text.Index) }));
            Assert.IsType<System.ComponentModel.Win32Exception>(e.InnerException);
            Assert.Contains("VLand.navi_land", e.InnerException.StackTrace);
        }

        [Fact]
        public void OpenChecksAnswerWithMessages()
        {
            var f = Start();
            Assert.Equal(new[] { "정답파일을 먼저 여세요." }, Click(f.ButtOpenStud));
            Click(f.ButtOpenCrit, Pick(Behind.Data("Word/etest_key.docx")));
            string other = Path.Combine(Path.GetTempPath(), "answer.txt");
            File.WriteAllText(other, "");
            Assert.Equal(new[] { "잘못된 파일 확장자 입니다." }, Click(f.ButtOpenStud, Pick(other)));
            File.Delete(other);
            Assert.Equal(new[] { "정답 파일과 같은 파일입니다.\n다시 선택하세요." }, Click(f.ButtOpenStud, Pick(Behind.Data("Word/etest_key.docx"))));
            Assert.Null(tat.r_E.kLanu);
        }
    }
}
