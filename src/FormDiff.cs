/*
 * Read-only two-pane text window whose whole setup is InitializeComponent.
 */
using BrarovexSoftwareCore;

namespace CDiff
{
    public partial class FormDiff : JSKFormBase
    {
        public FormDiff()
        {
            InitializeComponent();
        }
    }
}
