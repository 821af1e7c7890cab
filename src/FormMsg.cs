/*
 * Shows a small fixed, centered window telling the user chromedriver is being updated.
 */
using System.Windows.Forms;

namespace GetChromeDriver
{
    public partial class FormMsg : Form
    {
        #region コンストラクター
        public FormMsg()
        {
            InitializeComponent();
        }
        #endregion
    }
}
