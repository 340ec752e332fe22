/*
 * Shows the product name and version taken from the executing assembly's attributes. Each time the
 * control becomes visible, it sets the first two levels of the parent form's function path to
 * General and About.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace MR300_SWDL
{
    /// <summary>
    /// The About page: the product's name and version, as the executable carries them.
    /// </summary>
    public partial class AboutControl : UserControl
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblProductVersion;
        private System.ComponentModel.IContainer components = null;

        public AboutControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Read from this assembly rather than Application, whose ProductVersion carries the
            // build's source revision after a '+'.
            Assembly assem = Assembly.GetExecutingAssembly();
            // Requires the assembly to carry an AssemblyProductAttribute, whose Product string
            // becomes the name label.
            lblProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assem, typeof(AssemblyProductAttribute))).Product;
            lblProductVersion.Text = "Version " + assem.GetName().Version;
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblProductVersion = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblProductName);
            this.groupBox1.Controls.Add(this.lblProductVersion);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(438, 394);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "About";
            // 
            // lblProductName
            // 
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new System.Drawing.Point(15, 40);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(408, 25);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.Text = "lblProductName";
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProductVersion
            // 
            this.lblProductVersion.Location = new System.Drawing.Point(15, 75);
            this.lblProductVersion.Name = "lblProductVersion";
            this.lblProductVersion.Size = new System.Drawing.Size(408, 20);
            this.lblProductVersion.TabIndex = 1;
            this.lblProductVersion.Text = "lblProductVersion";
            this.lblProductVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AboutControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.MaximumSize = new System.Drawing.Size(444, 400);
            this.MinimumSize = new System.Drawing.Size(444, 400);
            this.Name = "AboutControl";
            this.Size = new System.Drawing.Size(444, 400);
            this.VisibleChanged += new System.EventHandler(this.AboutControl_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void AboutControl_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the page is hidden, and only the change to visible
            // updates the path.
            if (this.Visible == true)
            {
                // The control must be hosted directly in a Form1, or this cast throws
                // InvalidCastException.
                Form1 Parent = (Form1)this.Parent;
                Parent.SetLevelOneFunctionPath(Parent.GeneralToolStripMenuItem.Image, "General");
                Parent.SetLevelTwoFunctionPath(Parent.aboutToolStripMenuItem.Image, "About");
            }
        }
    }
}
