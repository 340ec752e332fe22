using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MR300_SWDL.LogoOperations;

namespace MR300_SWDL
{
    public delegate void OnUserSelectedAddressBaseComplete();

	public class SetupControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components;

		public SetupControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Stays null unless designer components are added to this control.
                if (components != null)
				{
					components.Dispose();
				}
            }
            base.Dispose(disposing);

		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
