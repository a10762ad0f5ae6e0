/*
 * About dialog; after the designer layout, the version label gets FormCreator.GetVersion().
 */
using System.Windows.Forms;

namespace FormCreator
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + FormCreator.GetVersion();
        }
    }
}
