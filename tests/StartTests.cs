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
            Assert.Same(form.gridPess, tat.gridStu);
            Assert.Contains(form.gridPess, form.Controls.Cast<Control>());
            Assert.False(tat.kb_pirate);
        }
    }
}
