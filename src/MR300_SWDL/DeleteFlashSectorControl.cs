/*
 * Lays out a fixed 444 by 400 pixel control with an Erase Flash button, a small progress bar and a
 * hidden panel, and owns a 250 ms timer through its component container; a click on the button is
 * routed to btnEraseFlash_Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MR300_SWDL
{
	/// <summary>
	/// Summary description for DeleteFlashSectorControl.
	/// </summary>
	public class DeleteFlashSectorControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnEraseFlash;
        /// <summary>
        /// Created inside the components container, so disposing that container in Dispose also
        /// disposes this timer.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ProgressBar progressBar1;


		// Constructors:
		public DeleteFlashSectorControl()
		{
            InitializeComponent();
		}

        /// <summary>
        /// base.Dispose runs in a finally block, so the control itself is still released if
        /// disposing the owned components throws.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    if(components != null)
                    components.Dispose();
                }
                finally
                {
                    base.Dispose( disposing );
                }
            }
            else
            {
                base.Dispose( disposing );
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnEraseFlash = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Location = new System.Drawing.Point(96, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(253, 312);
            this.panel1.TabIndex = 6;
            this.panel1.Visible = false;
            // 
            // btnEraseFlash
            // 
            this.btnEraseFlash.Location = new System.Drawing.Point(184, 357);
            this.btnEraseFlash.Name = "btnEraseFlash";
            this.btnEraseFlash.Size = new System.Drawing.Size(75, 23);
            this.btnEraseFlash.TabIndex = 7;
            this.btnEraseFlash.Text = "Erase Flash";
            this.btnEraseFlash.Click += new System.EventHandler(this.btnEraseFlash_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(311, 357);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(100, 23);
            this.progressBar1.TabIndex = 8;
            // 
            // DeleteFlashSectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnEraseFlash);
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(444, 400);
            this.MinimumSize = new System.Drawing.Size(444, 400);
            this.Name = "DeleteFlashSectorControl";
            this.Size = new System.Drawing.Size(444, 400);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers:
        private void btnEraseFlash_Click(object sender, System.EventArgs e)
        {
        }		
		#endregion


    }
}
