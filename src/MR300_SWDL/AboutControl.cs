namespace MR300_SWDL
{
    public partial class AboutControl : System.Windows.Forms.UserControl
    {
    }
}
