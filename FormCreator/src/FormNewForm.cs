using System.Windows.Forms;

namespace FormCreator
{
    public partial class FormNewForm : Form
    {
        public FormNewForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Width of the new page in hundredths of an inch
        /// </summary>
        public int PageWidth
        {
            get { return (int)numericUpDownWidth.Value; }
        }

        /// <summary>
        /// Height of the new page in hundredths of an inch
        /// </summary>
        public int PageHeight
        {
            get { return (int)numericUpDownHeight.Value; }
        }
    }
}
