/*
 * Finds each quest file below the token file's folder that uses a token, lists them, and on Remove
 * strips the token from each writable one and saves it. Load resets the search state, and the
 * first Paint runs the search, so TheToken and TokenFile must be set before the form is shown. The
 * search first counts all files below the folder to size the progress bar. It then walks the tree
 * in the same order, stepping once per file and recording hits in filesContainingToken, which the
 * Remove click reopens one by one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuestEditor
{
	/// <summary>
	/// Summary description for RemoveTokenForm.
	/// </summary>
	public partial class RemoveTokenForm : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar removeTokenProgressBar;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button removeTokenButton;
		private System.Windows.Forms.GroupBox tokenFileGroupBox;
		private System.Windows.Forms.Label tokenLabel;
		private System.Windows.Forms.TreeView tokenFileTreeView;
		private string theToken;
		private string tokenFile;
		/// <summary>
		/// Fixed array of 128 slots filled from index 0; filesNumber counts the filled slots and
		/// bounds the loop in the Remove handler.
		/// </summary>
		private System.Array filesContainingToken;
		private int filesNumber;
		/// <summary>
		/// Read-only files skipped by Remove; reset to zero on Load.
		/// </summary>
		private int numberFilesReadOnly;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.ImageList removeTokenImageList;
		/// <summary>
		/// Set on Load and cleared by the first Paint, so the search runs once per showing, not on
		/// every repaint.
		/// </summary>
		private bool doInitialSearch;

		/// <summary>
		/// Public flag, false after Load and set true once Remove has run, even when some files
		/// were read-only.
		/// </summary>
		public bool doCompleteTokenRemove;

		public RemoveTokenForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Properties

		public string TheToken
		{
			get
			{
				return theToken;
			}
			set
			{
				theToken = value;
			}
		}

		/// <summary>
		/// The token file; the quest files below its folder are searched.
		/// </summary>
		public string TokenFile
		{
			get
			{
				return tokenFile;
			}
			set
			{
				tokenFile = value;
			}
		}
		#endregion

		#region Utilities
		private bool SearchFileForToken(FileInfo file)
		{
			IManagedEditorFile managedFile;
			managedFile = CreateQuestEditorFile(file);

			// Files that aren't .qst, or fail to load, give null and count as not containing the
			// token.
			if (managedFile != null)
				if (managedFile.ContainsToken(this.TheToken))
					return true;
			return false;
		}

		private string GetDirectoryFromFileName(string fileName)
		{
			string directoryslash, windowsslash;
			int directoryslash_offset, windowsslash_offset, slashoffset;

			directoryslash = "/";
			windowsslash = "\\";

			// Takes whichever separator comes last; e.g. "data/quests\x.qst" has '/' at 4 and '\'
			// at 11, giving "data/quests". A name with no separator gives an empty string.
			directoryslash_offset = fileName.LastIndexOf(directoryslash);
			windowsslash_offset = fileName.LastIndexOf(windowsslash);
			if (directoryslash_offset > windowsslash_offset)
				slashoffset = directoryslash_offset;
			else
				slashoffset = windowsslash_offset;

			if (slashoffset != -1)
				return fileName.Substring(0, slashoffset);
			else
				return "";
		}

		/// <summary>
		/// The editor file of a quest file as it is on disk; null when the file is no quest file or
		/// can't be read.
		/// </summary>
		private IManagedEditorFile CreateQuestEditorFile(FileInfo file)
		{
			IManagedEditorFile managedFile = GetAppropriateManagedFileType(file);
			ManagedQuestFile questFile = managedFile as ManagedQuestFile;

			// Only a quest file is loaded from disk; a failed load returns null, not an unloaded
			// object.
			if (questFile != null && !questFile.Load(file.FullName))
				return null;
			return managedFile;
		}

		private IManagedEditorFile GetAppropriateManagedFileType(FileInfo file)
		{
			IManagedEditorFile managedFile = null;
			
			// The extension check is case-sensitive, so only a lower-case ".qst" makes a quest
			// file; any other file gives null.
			if (file.Extension.Equals(".qst"))				
			{
				managedFile = new ManagedQuestFile(null);
				managedFile.SetParentForm(this);
			}
			return managedFile;
		}

		private int NumberOfFilesInDirectoryTree(DirectoryInfo info)
		{
			int filesInTree;
			IEnumerator dir_enumerator;

			// Counts every file, of any type, so the total matches the one step per file taken by
			// SearchDirectory.
			filesInTree = info.GetFiles().Length;
			dir_enumerator = info.GetDirectories().GetEnumerator();
			if (dir_enumerator.MoveNext())
			do
			{
				DirectoryInfo current = (DirectoryInfo)dir_enumerator.Current;
				filesInTree += NumberOfFilesInDirectoryTree(current);
			}
			while (dir_enumerator.MoveNext());

			return filesInTree;
		}

		/// <summary>
		/// Lists each file of the tree that uses the token, one progress step a file.
		/// </summary>
		private void SearchDirectory(DirectoryInfo info, string rootDirectory)
		{
			foreach (FileInfo file in info.GetFiles())
			{
				this.statusLabel.Text = "Searching: " + file.Name;
				// Refresh repaints the label now, since the search runs on the UI thread and the
				// label would not otherwise repaint until the search ends.
				this.statusLabel.Refresh();
				if (SearchFileForToken(file))
				{
					filesContainingToken.SetValue(file, filesNumber);
					filesNumber++;
					// Node text is the path relative to the root, e.g. root C:\q and file
					// C:\q\sub\a.qst give sub\a.qst; the +1 drops the separator.
					this.tokenFileTreeView.Nodes.Add(file.FullName.Substring(rootDirectory.Length + 1));
				}
				this.removeTokenProgressBar.PerformStep();
			}
			foreach (DirectoryInfo directory in info.GetDirectories())
			{
				SearchDirectory(directory, rootDirectory);
			}
		}

		#endregion
		
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RemoveTokenForm));
            this.removeTokenProgressBar = new System.Windows.Forms.ProgressBar();
            this.cancelButton = new System.Windows.Forms.Button();
            this.removeTokenButton = new System.Windows.Forms.Button();
            this.tokenFileTreeView = new System.Windows.Forms.TreeView();
            this.removeTokenImageList = new System.Windows.Forms.ImageList(this.components);
            this.tokenFileGroupBox = new System.Windows.Forms.GroupBox();
            this.tokenLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.tokenFileGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // removeTokenProgressBar
            // 
            this.removeTokenProgressBar.Location = new System.Drawing.Point(8, 264);
            this.removeTokenProgressBar.Maximum = 1000;
            this.removeTokenProgressBar.Name = "removeTokenProgressBar";
            this.removeTokenProgressBar.Size = new System.Drawing.Size(344, 32);
            this.removeTokenProgressBar.Step = 1;
            this.removeTokenProgressBar.TabIndex = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(280, 40);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            // 
            // removeTokenButton
            // 
            this.removeTokenButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.removeTokenButton.Location = new System.Drawing.Point(280, 8);
            this.removeTokenButton.Name = "removeTokenButton";
            this.removeTokenButton.TabIndex = 2;
            this.removeTokenButton.Text = "Remove";
            this.removeTokenButton.Click += new System.EventHandler(this.removeTokenButton_Click);
            // 
            // tokenFileTreeView
            // 
            this.tokenFileTreeView.ImageIndex = 1;
            this.tokenFileTreeView.ImageList = this.removeTokenImageList;
            this.tokenFileTreeView.Location = new System.Drawing.Point(8, 16);
            this.tokenFileTreeView.Name = "tokenFileTreeView";
            this.tokenFileTreeView.SelectedImageIndex = 1;
            this.tokenFileTreeView.Size = new System.Drawing.Size(248, 168);
            this.tokenFileTreeView.TabIndex = 3;
            // 
            // removeTokenImageList
            // 
            this.removeTokenImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.removeTokenImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("removeTokenImageList.ImageStream")));
            this.removeTokenImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tokenFileGroupBox
            // 
            this.tokenFileGroupBox.Controls.Add(this.tokenFileTreeView);
            this.tokenFileGroupBox.Location = new System.Drawing.Point(8, 32);
            this.tokenFileGroupBox.Name = "tokenFileGroupBox";
            this.tokenFileGroupBox.Size = new System.Drawing.Size(264, 192);
            this.tokenFileGroupBox.TabIndex = 4;
            this.tokenFileGroupBox.TabStop = false;
            this.tokenFileGroupBox.Text = "Files Referencing Token";
            // 
            // tokenLabel
            // 
            this.tokenLabel.Location = new System.Drawing.Point(8, 8);
            this.tokenLabel.Name = "tokenLabel";
            this.tokenLabel.Size = new System.Drawing.Size(256, 23);
            this.tokenLabel.TabIndex = 5;
            // 
            // statusLabel
            // 
            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.statusLabel.Location = new System.Drawing.Point(8, 232);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(344, 23);
            this.statusLabel.TabIndex = 6;
            // 
            // RemoveTokenForm
            // 
            this.AcceptButton = this.removeTokenButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(362, 304);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.tokenLabel);
            this.Controls.Add(this.tokenFileGroupBox);
            this.Controls.Add(this.removeTokenButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.removeTokenProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoveTokenForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remove Token";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.RemoveTokenForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RemoveTokenForm_Paint);
            this.tokenFileGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private void RemoveTokenForm_Load(object sender, EventArgs e)
		{
			filesContainingToken = Array.CreateInstance(typeof(FileInfo), 128);
			filesNumber = 0;
			this.tokenFileTreeView.Nodes.Clear();
			string labeltext = "Removing Token: '";
			labeltext += this.TheToken;
			labeltext += "'";
			this.tokenLabel.Text = labeltext;
			this.doInitialSearch = true;
			this.numberFilesReadOnly = 0;
			this.doCompleteTokenRemove = false;
		}

		private void RemoveTokenForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (this.doInitialSearch)
			{
				this.doInitialSearch = false;
				this.SearchDirectoryTree();				
			}
		}

		/// <summary>
		/// Searches every file below the token file's folder for the token.
		/// </summary>
		private void SearchDirectoryTree()
		{
			DirectoryInfo info = new DirectoryInfo(GetDirectoryFromFileName(this.TokenFile));

			// Maximum is the file count of the whole tree, so the bar is full once SearchDirectory
			// has stepped through every file.
			this.removeTokenProgressBar.Maximum = NumberOfFilesInDirectoryTree(info);
			this.removeTokenProgressBar.Value = 0;
			SearchDirectory(info, info.FullName);
			this.statusLabel.Text = filesNumber + " file(s) in " + info.FullName + " use the token.";
		}

		/// <summary>
		/// Clears the token from each listed file and saves it; read-only files are left as they
		/// are and counted. The token editor then drops the token from its list.
		/// </summary>
		private void removeTokenButton_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < filesNumber; i++)
			{
				FileInfo file = (FileInfo)filesContainingToken.GetValue(i);
				// Read-only files are counted for the message below and left untouched.
				if (file.IsReadOnly)
				{
					numberFilesReadOnly++;
					continue;
				}
				IManagedEditorFile managedFile = CreateQuestEditorFile(file);
				managedFile.RemoveTokenReferences(this.TheToken);
				managedFile.Save();
			}
			if (numberFilesReadOnly > 0)
			{
				MessageBox.Show(this, numberFilesReadOnly + " read-only file(s) still use the token '" + this.TheToken + "'.", "Remove Token");
			}
			this.doCompleteTokenRemove = true;
		}

	}
}
