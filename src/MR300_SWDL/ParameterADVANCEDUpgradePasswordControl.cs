/*
 * Acts as a password gate in front of the advanced settings panel. Unlock checks the entry with
 * Module1.CheckPassword. On success it asks the parent ParameterSetupControl to display
 * ParameterADVANCEDUpgradeControl1 and clears that panel's three password boxes. On failure it
 * warns the user and empties the entry box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MR300_SWDL
{
	public class ParameterADVANCEDUpgradePasswordControl : UserControl
	{
		private Button button1;
		private TextBox tbPassword;
		private Label label1;
		// Fields
		private Container components = null;

		// Methods
		public ParameterADVANCEDUpgradePasswordControl()
		{
			// If InitializeComponent throws, the finally block disposes the partly built control.
			bool bInitialized = false;
			try
			{
				this.InitializeComponent();
				bInitialized = true;
			}
			finally
			{
				if (!bInitialized)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			Container container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void InitializeComponent()
		{
			this.button1 = new Button();
			this.tbPassword = new TextBox();
			this.label1 = new Label();
			base.SuspendLayout();
			this.button1.Location = new Point(0x5c, 0x73);
			this.button1.Name = "button1";
			this.button1.Size = new Size(100, 0x17);
			this.button1.TabIndex = 0;
			this.button1.Text = "Unlock";
			this.button1.Click += new EventHandler(this.button1_Click);
			this.tbPassword.Location = new Point(0x5c, 0x59);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new Size(100, 20);
			this.tbPassword.TabIndex = 1;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(0x25, 0x5c);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0x35, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Password";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.label1);
			base.Controls.Add(this.tbPassword);
			base.Controls.Add(this.button1);
			base.MaximumSize = new Size(0x116, 0xf1);
			base.MinimumSize = new Size(0x116, 0xf1);
			base.Name = "ParameterADVANCEDUpgradePasswordControl";
			base.Size = new Size(0x116, 0xf1);
			base.VisibleChanged += new EventHandler(this.ParameterADVANCEDUpgradePasswordControl_VisibleChanged);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// The target panel's boxes are cleared after it is displayed, so any earlier input is
		/// never left in them.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			if (Module1.CheckPassword(this.tbPassword.Text))
			{
				((ParameterSetupControl)this.Parent).DisplayUserControl(((ParameterSetupControl)this.Parent).ParameterADVANCEDUpgradeControl1);
				((ParameterSetupControl)this.Parent).ParameterADVANCEDUpgradeControl1.tbConfirm.Clear();
				((ParameterSetupControl)this.Parent).ParameterADVANCEDUpgradeControl1.tbNew.Clear();
				((ParameterSetupControl)this.Parent).ParameterADVANCEDUpgradeControl1.tbOld.Clear();
			}
			else
			{
				string message = "(CODE W015) Incorrect password.";
				Console.Beep();
				Module1.MessageBeep(0x80);
				MessageBox.Show(message, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.tbPassword.Text = "";
			}
		}

		/// <summary>
		/// This handler runs on both show and hide but acts only on show, so each time the control
		/// reappears the entry and the parent's status text start empty.
		/// </summary>
		private void ParameterADVANCEDUpgradePasswordControl_VisibleChanged(object sender, EventArgs e)
		{
			if (base.Visible)
			{
				this.tbPassword.Text = "";
				if ((ParameterSetupControl)this.Parent != null)
				{
					((ParameterSetupControl)this.Parent).rtbCurrentValue.Clear();
				}
			}
		}
	}
}
