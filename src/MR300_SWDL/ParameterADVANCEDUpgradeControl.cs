/*
 * Provides a settings panel that toggles the main form's advanced-functions menu item and lets the
 * user change or reset a password, with status messages written into the parent
 * ParameterSetupControl's rich text box. The password fields, their labels and the Store button
 * start hidden. Change Password reveals them through EnablePasswordEditing, and Store validates
 * the entries and hides them again once the new passwords match. The code expects its parent to be
 * a ParameterSetupControl whose own parent is Form1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace MR300_SWDL
{
	public class ParameterADVANCEDUpgradeControl : UserControl
	{
		private CheckBox cbEnableAdvancedFns;
		private Button btnChngPsswd;
		public TextBox tbOld;
		private Label label1;
		private Label label2;
		public TextBox tbNew;
		private Label label3;
		public TextBox tbConfirm;
		private Button btnRestore;
		private Button btnStore;
		// Fields
		private Container components = null;

		// Methods
		public ParameterADVANCEDUpgradeControl()
		{
			// The flag becomes true only after InitializeComponent returns, so if it throws, the
			// finally block disposes the partly built controls before the exception propagates.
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

		/// <summary>
		/// The parent's status box is cleared and then shows one of two fixed messages, picked from
		/// the checkbox's current state.
		/// </summary>
		private void Update_AdvancedUpgrade_Status()
		{
			if ((ParameterSetupControl)this.Parent != null)
			{
				((ParameterSetupControl)this.Parent).rtbCurrentValue.Clear();
				if (this.cbEnableAdvancedFns.Checked)
				{
					((ParameterSetupControl)this.Parent).rtbCurrentValue.Text = "ADVANCED FUNCTIONS ENABLED.";
				}
				else
				{
					((ParameterSetupControl)this.Parent).rtbCurrentValue.Text = "ADVANCED FUNCTIONS DISABLED.";
				}
			}
		}

		/// <summary>
		/// Find selects the heading text, SelectionFont makes it bold at the box's own family and
		/// size, and DeselectAll removes the selection afterwards, so only the heading line ends up
		/// bold.
		/// </summary>
		private void Update_Password_Status(bool bPasswordChanged)
		{
			if ((ParameterSetupControl)this.Parent != null)
			{
				if (bPasswordChanged)
				{
					((ParameterSetupControl)this.Parent).rtbCurrentValue.Clear();
					((ParameterSetupControl)this.Parent).rtbCurrentValue.Text = "PASSWORD HAS BEEN CHANGED.\n\n";
					Font font = new Font(((ParameterSetupControl)this.Parent).rtbCurrentValue.Font.FontFamily, ((ParameterSetupControl)this.Parent).rtbCurrentValue.Font.Size, FontStyle.Bold);
					((ParameterSetupControl)this.Parent).rtbCurrentValue.Find("PASSWORD HAS BEEN CHANGED.", RichTextBoxFinds.MatchCase);
					((ParameterSetupControl)this.Parent).rtbCurrentValue.SelectionFont = font;
					((ParameterSetupControl)this.Parent).rtbCurrentValue.DeselectAll();
				}
				else
				{
					((ParameterSetupControl)this.Parent).rtbCurrentValue.Clear();
					((ParameterSetupControl)this.Parent).rtbCurrentValue.Text = "PASSWORD HAS NOT BEEN CHANGED.\n\n";
					Font font = new Font(((ParameterSetupControl)this.Parent).rtbCurrentValue.Font.FontFamily, ((ParameterSetupControl)this.Parent).rtbCurrentValue.Font.Size, FontStyle.Bold);
					((ParameterSetupControl)this.Parent).rtbCurrentValue.Find("PASSWORD HAS NOT BEEN CHANGED.", RichTextBoxFinds.MatchCase);
					((ParameterSetupControl)this.Parent).rtbCurrentValue.SelectionFont = font;
					((ParameterSetupControl)this.Parent).rtbCurrentValue.DeselectAll();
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

		/// <summary>
		/// When disposing, the base disposal sits in a finally block so it still runs if disposing
		/// the container throws.
		/// </summary>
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

		/// <summary>
		/// The editing fields and Store button are shown exactly when Change Password and Restore
		/// are hidden, so the two sets never appear together.
		/// </summary>
		private void EnablePasswordEditing(bool bEnabled)
		{
			if (bEnabled)
			{
				this.label1.Visible = true;
				this.label2.Visible = true;
				this.label3.Visible = true;
				this.btnStore.Visible = true;
				this.tbConfirm.Visible = true;
				this.tbOld.Visible = true;
				this.tbNew.Visible = true;
				this.btnChngPsswd.Visible = false;
				this.btnRestore.Visible = false;
			}
			else
			{
				this.label1.Visible = false;
				this.label2.Visible = false;
				this.label3.Visible = false;
				this.btnStore.Visible = false;
				this.tbConfirm.Visible = false;
				this.tbOld.Visible = false;
				this.tbNew.Visible = false;
				this.btnChngPsswd.Visible = true;
				this.btnRestore.Visible = true;
			}
		}

		/// <summary>
		/// The password fields, their labels and the Store button start invisible, and setting
		/// MinimumSize equal to MaximumSize locks the panel at 0x116 by 0xf1.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbEnableAdvancedFns = new CheckBox();
			this.btnChngPsswd = new Button();
			this.tbOld = new TextBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.tbNew = new TextBox();
			this.label3 = new Label();
			this.tbConfirm = new TextBox();
			this.btnStore = new Button();
			this.btnRestore = new Button();
			base.SuspendLayout();
			this.cbEnableAdvancedFns.AutoSize = true;
			this.cbEnableAdvancedFns.Location = new Point(0x30, 0x1b);
			this.cbEnableAdvancedFns.Name = "cbEnableAdvancedFns";
			this.cbEnableAdvancedFns.Size = new Size(0xb3, 0x11);
			this.cbEnableAdvancedFns.TabIndex = 0;
			this.cbEnableAdvancedFns.Text = "Enable Advanced Functionality?";
			this.cbEnableAdvancedFns.CheckedChanged += new EventHandler(this.cbEnableAdvancedFns_CheckedChanged);
			this.btnChngPsswd.Location = new Point(0x30, 50);
			this.btnChngPsswd.Name = "btnChngPsswd";
			this.btnChngPsswd.Size = new Size(0xaf, 0x17);
			this.btnChngPsswd.TabIndex = 1;
			this.btnChngPsswd.Text = "Change Password";
			this.btnChngPsswd.Click += new EventHandler(this.btnChngPsswd_Click);
			this.tbOld.Location = new Point(0x6d, 110);
			this.tbOld.Multiline = false;
			this.tbOld.Name = "tbOld";
			this.tbOld.PasswordChar = '*';
			this.tbOld.Size = new Size(0x89, 20);
			this.tbOld.TabIndex = 2;
			this.tbOld.Visible = false;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(0x18, 0x71);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0x4b, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Old Password:";
			this.label1.Visible = false;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(0x17, 0x8b);
			this.label2.Name = "label2";
			this.label2.Size = new Size(0x51, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "New Password:";
			this.label2.Visible = false;
			this.tbNew.Location = new Point(0x6d, 0x88);
			this.tbNew.Name = "tbNew";
			this.tbNew.PasswordChar = '*';
			this.tbNew.Size = new Size(0x89, 20);
			this.tbNew.TabIndex = 4;
			this.tbNew.Visible = false;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(0x1d, 0xa5);
			this.label3.Name = "label3";
			this.label3.Size = new Size(70, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Confirm New:";
			this.label3.Visible = false;
			this.tbConfirm.Location = new Point(0x6d, 0xa2);
			this.tbConfirm.Name = "tbConfirm";
			this.tbConfirm.PasswordChar = '*';
			this.tbConfirm.Size = new Size(0x89, 20);
			this.tbConfirm.TabIndex = 6;
			this.tbConfirm.Visible = false;
			this.btnStore.Location = new Point(0x30, 0xc6);
			this.btnStore.Name = "btnStore";
			this.btnStore.Size = new Size(0xaf, 0x17);
			this.btnStore.TabIndex = 8;
			this.btnStore.Text = "Store Password";
			this.btnStore.Visible = false;
			this.btnStore.Click += new EventHandler(this.btnStore_Click);
			this.btnRestore.Location = new Point(0x30, 0x4f);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new Size(0xaf, 0x17);
			this.btnRestore.TabIndex = 9;
			this.btnRestore.Text = "Restore Factory Password";
			this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.btnRestore);
			base.Controls.Add(this.btnStore);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.tbConfirm);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.tbNew);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.tbOld);
			base.Controls.Add(this.btnChngPsswd);
			base.Controls.Add(this.cbEnableAdvancedFns);
			base.MaximumSize = new Size(0x116, 0xf1);
			base.MinimumSize = new Size(0x116, 0xf1);
			base.Name = "ParameterADVANCEDUpgradeControl";
			base.Size = new Size(0x116, 0xf1);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void btnChngPsswd_Click(object sender, EventArgs e)
		{
			this.EnablePasswordEditing(true);
		}

		/// <summary>
		/// The old password is checked first. A wrong old password clears all three boxes, while
		/// mismatched new entries clear only the confirm box. Once the entries match, the stored
		/// result is reported and editing is hidden whether or not storing succeeded.
		/// </summary>
		private void btnStore_Click(object sender, EventArgs e)
		{
			if (Module1.CheckPassword(this.tbOld.Text))
			{
				if (this.tbNew.Text == this.tbConfirm.Text)
				{
					this.Update_Password_Status(Module1.StorePassword(this.tbNew.Text));
					this.EnablePasswordEditing(false);
				}
				else
				{
					string message = "(CODE W015) New passwords do not match.";
					Console.Beep();
					Module1.MessageBeep(0x80);
					MessageBox.Show(message, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.tbConfirm.Text = "";
				}
			}
			else
			{
				string message = "(CODE W015) Old password incorrect.";
				Console.Beep();
				Module1.MessageBeep(0x80);
				MessageBox.Show(message, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.tbOld.Text = "";
				this.tbNew.Text = "";
				this.tbConfirm.Text = "";
			}
		}

		/// <summary>
		/// The restore result is reported, but the editing layout is left as it is.
		/// </summary>
		private void btnRestore_Click(object sender, EventArgs e)
		{
			this.Update_Password_Status(Module1.RestoreFactoryPassword());
		}

		private void cbEnableAdvancedFns_CheckedChanged(object sender, EventArgs e)
		{
			// The checkbox state directly sets whether the menu item on the grandparent form is
			// visible.
			Form1 form1 = (Form1)this.Parent.Parent;
			if (form1 != null)
			{
				form1.advancedFunctionsToolStripMenuItem.Visible = this.cbEnableAdvancedFns.Checked;
				this.Update_AdvancedUpgrade_Status();
			}
		}
	}
}
