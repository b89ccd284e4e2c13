using System.Collections.Generic;
using System.Windows.Forms;

namespace EvviRex.scenProcBatchRunner
{
    /// <summary>
    /// Shows the log lines of one job.
    /// </summary>
    public partial class LogViewerForm : Form
    {
        public LogViewerForm(List<string> log)
        {
            InitializeComponent();
            txtLog.Lines = log.ToArray();
        }
    }
}
