namespace MR300_SWDL
{
    public partial class ParameterBINARYSetupControl : System.Windows.Forms.UserControl
    {
    }
}
