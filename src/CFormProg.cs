/*
 * Builds the fixed, topmost progress dialog laid out by InitializeComponent.
 */
using System.Windows.Forms;

namespace WELTERIX
{
    public partial class CFormProg : Form
    {
        public CFormProg()
        {
            InitializeComponent();
        }
    }
}
