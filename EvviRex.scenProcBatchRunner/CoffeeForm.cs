/*
 * Fixed tool window that only shows a one-line break message.
 */
using System.Windows.Forms;

namespace EvviRex.scenProcBatchRunner
{
    public partial class CoffeeForm : Form
    {
        public CoffeeForm()
        {
            InitializeComponent();
        }
    }
}
