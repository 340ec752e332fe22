namespace MR300_SWDL
{
    public partial class CustomSelectionSetupControl : System.Windows.Forms.UserControl
    {
    }
}
