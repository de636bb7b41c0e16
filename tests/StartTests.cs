using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WELTERIX.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsGrid()
        {
            Form1 form = Behind.Window();
            Assert.True(form.Visible);
            // The window's grid must be the same instance as the shared tat.gridStu that other
            // code reaches.
            Assert.Same(form.gridPess, tat.gridStu);
            Assert.Contains(form.gridPess, form.Controls.Cast<Control>());
            Assert.False(tat.kb_pirate);
        }
    

        [Fact]
        public void ExtensionPicksTheSubject()
        {
            // Only the extension decides. .docx and .rtf both give word, .accdb and .mdb both give
            // access, and .txt gives mix.
            Assert.Equal(xeSubj.excel, USun.gxSubj("a.xlsx"));
            Assert.Equal(xeSubj.word, USun.gxSubj("a.docx"));
            Assert.Equal(xeSubj.word, USun.gxSubj("a.rtf"));
            Assert.Equal(xeSubj.power, USun.gxSubj("a.pptx"));
            Assert.Equal(xeSubj.hangul, USun.gxSubj("a.hwp"));
            Assert.Equal(xeSubj.jungUm, USun.gxSubj("a.gul"));
            Assert.Equal(xeSubj.access, USun.gxSubj("a.accdb"));
            Assert.Equal(xeSubj.access, USun.gxSubj("a.mdb"));
            Assert.Equal(xeSubj.mix, USun.gxSubj("a.txt"));
        }
    }
}
