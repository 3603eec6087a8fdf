using System.Windows.Forms;

namespace DSP_Software
{
    public partial class Form6bPEQ : Form
    {
#region PEQ Main

#endregion
#region Form Initialization & Handlers

#endregion
#region Graphing Procedures

#endregion
#region Control Handlers
#endregion
#region Loadpreset
#endregion
    }
}
