/*
 * A modal dialog over one token file. The caller sets TokenFile before showing the form. Load
 * reads that file into a ManagedTokenList and fills the sorted list box, and Browse can switch to
 * another file the same way. Add and Remove open their own dialogs and, on success, change the
 * ManagedTokenList and refill the list box from it. OK and Cancel only close the form with their
 * DialogResult, after which the caller reads GetSelectedToken.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuestEditor
{
	/// <summary>
	/// Lists the tokens of a token file, adds and removes them, and hands back the chosen one.
	/// </summary>
	public class TokenEditorForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox tokenFileGroupBox;
		private System.Windows.Forms.TextBox tokenFileTextBox;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.GroupBox tokenGroupBox;
		private System.Windows.Forms.ListBox tokenListBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		/// <summary>
		/// Only LoadTokenFile creates this list. The Add and Remove handlers use it, which is why
		/// their buttons stay disabled until a token file has been loaded.
		/// </summary>
		private QuestEditor.ManagedTokenList tokenList;
		private string tokenFile;
		private System.ComponentModel.Container components = null;

		public TokenEditorForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.tokenFileGroupBox = new System.Windows.Forms.GroupBox();
            this.tokenFileTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.tokenGroupBox = new System.Windows.Forms.GroupBox();
            this.tokenListBox = new System.Windows.Forms.ListBox();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.tokenFileGroupBox.SuspendLayout();
            this.tokenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tokenFileGroupBox
            // 
            this.tokenFileGroupBox.Controls.Add(this.tokenFileTextBox);
            this.tokenFileGroupBox.Controls.Add(this.browseButton);
            this.tokenFileGroupBox.Location = new System.Drawing.Point(8, 8);
            this.tokenFileGroupBox.Name = "tokenFileGroupBox";
            this.tokenFileGroupBox.Size = new System.Drawing.Size(296, 48);
            this.tokenFileGroupBox.TabIndex = 0;
            this.tokenFileGroupBox.TabStop = false;
            this.tokenFileGroupBox.Text = "Token File";
            // 
            // tokenFileTextBox
            // 
            this.tokenFileTextBox.Location = new System.Drawing.Point(8, 16);
            this.tokenFileTextBox.Name = "tokenFileTextBox";
            this.tokenFileTextBox.ReadOnly = true;
            this.tokenFileTextBox.Size = new System.Drawing.Size(240, 20);
            this.tokenFileTextBox.TabIndex = 0;
            this.tokenFileTextBox.Text = "";
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(256, 15);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(32, 22);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = "...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // tokenGroupBox
            // 
            this.tokenGroupBox.Controls.Add(this.tokenListBox);
            this.tokenGroupBox.Controls.Add(this.addButton);
            this.tokenGroupBox.Controls.Add(this.removeButton);
            this.tokenGroupBox.Location = new System.Drawing.Point(8, 64);
            this.tokenGroupBox.Name = "tokenGroupBox";
            this.tokenGroupBox.Size = new System.Drawing.Size(296, 232);
            this.tokenGroupBox.TabIndex = 1;
            this.tokenGroupBox.TabStop = false;
            this.tokenGroupBox.Text = "Tokens";
            // 
            // tokenListBox
            // 
            this.tokenListBox.Location = new System.Drawing.Point(8, 16);
            this.tokenListBox.Name = "tokenListBox";
            this.tokenListBox.Size = new System.Drawing.Size(192, 199);
            this.tokenListBox.Sorted = true;
            this.tokenListBox.TabIndex = 0;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(208, 16);
            this.addButton.Name = "addButton";
            this.addButton.TabIndex = 1;
            this.addButton.Text = "Add...";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(208, 48);
            this.removeButton.Name = "removeButton";
            this.removeButton.TabIndex = 2;
            this.removeButton.Text = "Remove...";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(229, 304);
            this.okButton.Name = "okButton";
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(149, 304);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            // 
            // TokenEditorForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(312, 334);
            this.Controls.Add(this.tokenFileGroupBox);
            this.Controls.Add(this.tokenGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TokenEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Token Editor";
            this.Load += new System.EventHandler(this.TokenEditorForm_Load);
            this.tokenFileGroupBox.ResumeLayout(false);
            this.tokenGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
		}

		public string TokenFile
		{
			get { return tokenFile; }
			set { tokenFile = value; }
		}

		/// <summary>
		/// The token chosen in the list; "" when none is.
		/// </summary>
		public string GetSelectedToken()
		{
			// Returning "" rather than null lets removeButton_Click test the length without a null
			// check.
			if (tokenListBox.SelectedItem != null)
				return tokenListBox.SelectedItem.ToString();
			return "";
		}

		/// <summary>
		/// Reads the token file and lists its tokens. Add and Remove need a token file.
		/// </summary>
		private void LoadTokenFile()
		{
			// A null or empty path leaves the list box and path box as they were, but still
			// disables Add and Remove.
			bool hasTokenFile = (tokenFile != null) && (tokenFile.Length > 0);
			if (hasTokenFile)
			{
				tokenList = new ManagedTokenList(new System.IO.FileInfo(tokenFile));
				tokenList.ExportTokens(tokenListBox);
				tokenFileTextBox.Text = tokenFile;
			}
			addButton.Enabled = hasTokenFile;
			removeButton.Enabled = hasTokenFile;
		}

		private void TokenEditorForm_Load(object sender, System.EventArgs e)
		{
			LoadTokenFile();
		}

		/// <summary>
		/// Picks another token file; a name that does not exist yet makes a new, empty one.
		/// </summary>
		private void browseButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Token Bin Files (*.bin)|*.bin";
			dialog.Title = "Choose Token File";
			// Turned off so that a name with no file behind it is accepted.
			dialog.CheckFileExists = false;

			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				tokenFile = dialog.FileName;
				LoadTokenFile();
			}
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			AddTokenForm addForm = new AddTokenForm();
			addForm.TokenFile = tokenFile;
			if (addForm.ShowDialog(this) == DialogResult.OK)
			{
				tokenList.AddNewToken(addForm.NewToken);
				tokenList.ExportTokens(tokenListBox);
				// Selecting by value finds the new token after the re-export, wherever the sorted
				// list box placed it.
				tokenListBox.SelectedItem = addForm.NewToken;
			}
		}

		/// <summary>
		/// Removes the selected token once RemoveTokenForm has cleared it from the quest files.
		/// </summary>
		private void removeButton_Click(object sender, System.EventArgs e)
		{
			string token = GetSelectedToken();
			if (token.Length == 0)
				return;

			RemoveTokenForm removeForm = new RemoveTokenForm();
			removeForm.TheToken = token;
			removeForm.TokenFile = tokenFile;
			removeForm.ShowDialog(this);
			// The token stays listed unless the remove dialog reports that the full removal went
			// ahead.
			if (removeForm.doCompleteTokenRemove)
			{
				tokenList.RemoveToken(token);
				tokenList.ExportTokens(tokenListBox);
			}
		}
	}
}
