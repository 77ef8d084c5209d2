/*
 * Holds dialog pak files added through AddDialogPak and, once the form loads, lists them in the
 * left tree. Clicking or selecting a pak makes it fill the dialog lines tree through
 * ExportDialogList. Clicking a line shows its text tag and sound file name. The play/pause and
 * stop buttons drive that sound file through winmm MCI strings, using the file name as the clip
 * alias. AddDialogPak calls must come before Load, because only the Load handler builds the pak
 * nodes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace QuestEditor
{
	public partial class DialogAuditionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.TreeView dialogPakTreeView;
		private System.Windows.Forms.GroupBox dialogPakFilesGroupBox;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.GroupBox dialogSpeechGroupBox;
		private System.Windows.Forms.GroupBox audioPropertiesGroupBox;
		private System.Windows.Forms.GroupBox textPropertiesGroupBox;
		private System.Windows.Forms.Button playPauseButton;
		private System.Windows.Forms.Button stopButton;
		private System.Windows.Forms.TextBox soundFileTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;

		/// <summary>
		/// Backing store for added paks: only the first dialogPakFileCount slots are filled, and
		/// the rest stay null.
		/// </summary>
		private Array dialogPakFiles     = null;
		private int   dialogPakFileCount = 0;

		private System.Windows.Forms.TreeView dialogLinesTreeView;
		private System.Windows.Forms.Label textTagLabel;
		private System.Windows.Forms.TextBox dialogTextBox;
		private System.Windows.Forms.TextBox textTagTextBox;
		private System.ComponentModel.IContainer components;

		public DialogAuditionForm()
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
				// A clip still open (playing or paused) is closed with the form.
				if (this.hasStartedPlayback)
				{
					SendMCIString("close " + this.fullAudioFileInfo.Name);
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Null or empty paths are ignored. Otherwise the pak is read from disk immediately and
		/// appended after the last filled slot.
		/// </summary>
		public void AddDialogPak(string file)
		{
			if (file != null && file.Length > 0)
			{
				if (dialogPakFiles == null)
				{
					// The array starts with 512 slots, so the 513th add triggers the first
					// doubling, to 1024.
					dialogPakFiles     = Array.CreateInstance(typeof(ManagedDialogPak),512);
					dialogPakFileCount = 0;
				}
				else if (dialogPakFileCount == dialogPakFiles.Length)
				{
					// A full array is copied into one twice its size.
					Array largerArray = Array.CreateInstance(typeof(ManagedDialogPak), dialogPakFiles.Length * 2);
					dialogPakFiles.CopyTo(largerArray, 0);
					dialogPakFiles = largerArray;
				}

				ManagedDialogPak dialogPak = new ManagedDialogPak();
				dialogPak.FileInfo = new System.IO.FileInfo(file);
				// The pak is read here, so a load failure surfaces to the caller before the pak is
				// stored or counted.
				dialogPak.SerializeFile(file);

				dialogPakFiles.SetValue(dialogPak,dialogPakFileCount++);
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogAuditionForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.dialogPakFilesGroupBox = new System.Windows.Forms.GroupBox();
			this.dialogPakTreeView = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panel4 = new System.Windows.Forms.Panel();
			this.dialogSpeechGroupBox = new System.Windows.Forms.GroupBox();
			this.dialogLinesTreeView = new System.Windows.Forms.TreeView();
			this.panel3 = new System.Windows.Forms.Panel();
			this.textPropertiesGroupBox = new System.Windows.Forms.GroupBox();
			this.textTagLabel = new System.Windows.Forms.Label();
			this.textTagTextBox = new System.Windows.Forms.TextBox();
			this.dialogTextBox = new System.Windows.Forms.TextBox();
			this.audioPropertiesGroupBox = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.soundFileTextBox = new System.Windows.Forms.TextBox();
			this.stopButton = new System.Windows.Forms.Button();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.playPauseButton = new System.Windows.Forms.Button();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1.SuspendLayout();
			this.dialogPakFilesGroupBox.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.dialogSpeechGroupBox.SuspendLayout();
			this.panel3.SuspendLayout();
			this.textPropertiesGroupBox.SuspendLayout();
			this.audioPropertiesGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.dialogPakFilesGroupBox);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 568);
			this.panel1.TabIndex = 0;
			// 
			// dialogPakFilesGroupBox
			// 
			this.dialogPakFilesGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.dialogPakTreeView});
			this.dialogPakFilesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dialogPakFilesGroupBox.Location = new System.Drawing.Point(0, 0);
			this.dialogPakFilesGroupBox.Name = "dialogPakFilesGroupBox";
			this.dialogPakFilesGroupBox.Size = new System.Drawing.Size(200, 568);
			this.dialogPakFilesGroupBox.TabIndex = 1;
			this.dialogPakFilesGroupBox.TabStop = false;
			this.dialogPakFilesGroupBox.Text = "Dialog Paks";
			// 
			// dialogPakTreeView
			// 
			this.dialogPakTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dialogPakTreeView.ImageList = this.imageList1;
			this.dialogPakTreeView.Location = new System.Drawing.Point(3, 16);
			this.dialogPakTreeView.Name = "dialogPakTreeView";
			this.dialogPakTreeView.ShowLines = false;
			this.dialogPakTreeView.ShowPlusMinus = false;
			this.dialogPakTreeView.ShowRootLines = false;
			this.dialogPakTreeView.Size = new System.Drawing.Size(194, 549);
			this.dialogPakTreeView.TabIndex = 0;
			this.dialogPakTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialogPakTreeView_MouseDown);
			this.dialogPakTreeView.Click += new System.EventHandler(this.dialogPakTreeView_Click);
			this.dialogPakTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.dialogPakTreeView_AfterSelect);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel2
			// 
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.splitter2,
																				 this.panel4,
																				 this.panel3});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(200, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(482, 568);
			this.panel2.TabIndex = 1;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Location = new System.Drawing.Point(0, 205);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(482, 3);
			this.splitter2.TabIndex = 2;
			this.splitter2.TabStop = false;
			this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
			// 
			// panel4
			// 
			this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.dialogSpeechGroupBox});
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(482, 208);
			this.panel4.TabIndex = 1;
			// 
			// dialogSpeechGroupBox
			// 
			this.dialogSpeechGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.dialogLinesTreeView});
			this.dialogSpeechGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dialogSpeechGroupBox.Location = new System.Drawing.Point(0, 0);
			this.dialogSpeechGroupBox.Name = "dialogSpeechGroupBox";
			this.dialogSpeechGroupBox.Size = new System.Drawing.Size(482, 208);
			this.dialogSpeechGroupBox.TabIndex = 0;
			this.dialogSpeechGroupBox.TabStop = false;
			this.dialogSpeechGroupBox.Text = "Dialog";
			// 
			// dialogLinesTreeView
			// 
			this.dialogLinesTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dialogLinesTreeView.HotTracking = true;
			this.dialogLinesTreeView.ImageList = this.imageList1;
			this.dialogLinesTreeView.Location = new System.Drawing.Point(3, 16);
			this.dialogLinesTreeView.Name = "dialogLinesTreeView";
			this.dialogLinesTreeView.ShowLines = false;
			this.dialogLinesTreeView.ShowPlusMinus = false;
			this.dialogLinesTreeView.ShowRootLines = false;
			this.dialogLinesTreeView.Size = new System.Drawing.Size(476, 189);
			this.dialogLinesTreeView.TabIndex = 0;
			this.dialogLinesTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialogLinesTreeView_MouseDown);
			this.dialogLinesTreeView.Click += new System.EventHandler(this.dialogLinesTreeView_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.textPropertiesGroupBox,
																				 this.audioPropertiesGroupBox});
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 208);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(482, 360);
			this.panel3.TabIndex = 0;
			// 
			// textPropertiesGroupBox
			// 
			this.textPropertiesGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.textTagLabel,
																								 this.textTagTextBox,
																								 this.dialogTextBox});
			this.textPropertiesGroupBox.Location = new System.Drawing.Point(8, 88);
			this.textPropertiesGroupBox.Name = "textPropertiesGroupBox";
			this.textPropertiesGroupBox.Size = new System.Drawing.Size(464, 264);
			this.textPropertiesGroupBox.TabIndex = 1;
			this.textPropertiesGroupBox.TabStop = false;
			this.textPropertiesGroupBox.Text = "In-Game Display";
			// 
			// textTagLabel
			// 
			this.textTagLabel.Location = new System.Drawing.Point(16, 24);
			this.textTagLabel.Name = "textTagLabel";
			this.textTagLabel.Size = new System.Drawing.Size(64, 16);
			this.textTagLabel.TabIndex = 2;
			this.textTagLabel.Text = "Dialog Tag:";
			// 
			// textTagTextBox
			// 
			this.textTagTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.textTagTextBox.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textTagTextBox.ForeColor = System.Drawing.Color.RoyalBlue;
			this.textTagTextBox.Location = new System.Drawing.Point(80, 24);
			this.textTagTextBox.Name = "textTagTextBox";
			this.textTagTextBox.Size = new System.Drawing.Size(376, 21);
			this.textTagTextBox.TabIndex = 1;
			this.textTagTextBox.Text = "";
			// 
			// dialogTextBox
			// 
			this.dialogTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.dialogTextBox.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dialogTextBox.ForeColor = System.Drawing.Color.RoyalBlue;
			this.dialogTextBox.Location = new System.Drawing.Point(8, 56);
			this.dialogTextBox.Multiline = true;
			this.dialogTextBox.Name = "dialogTextBox";
			this.dialogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dialogTextBox.Size = new System.Drawing.Size(448, 200);
			this.dialogTextBox.TabIndex = 0;
			this.dialogTextBox.Text = "";
			// 
			// audioPropertiesGroupBox
			// 
			this.audioPropertiesGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																								  this.label1,
																								  this.soundFileTextBox,
																								  this.stopButton,
																								  this.playPauseButton});
			this.audioPropertiesGroupBox.Location = new System.Drawing.Point(8, 8);
			this.audioPropertiesGroupBox.Name = "audioPropertiesGroupBox";
			this.audioPropertiesGroupBox.Size = new System.Drawing.Size(464, 72);
			this.audioPropertiesGroupBox.TabIndex = 0;
			this.audioPropertiesGroupBox.TabStop = false;
			this.audioPropertiesGroupBox.Text = "Audio";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Sound File:";
			// 
			// soundFileTextBox
			// 
			this.soundFileTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.soundFileTextBox.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.soundFileTextBox.ForeColor = System.Drawing.Color.RoyalBlue;
			this.soundFileTextBox.Location = new System.Drawing.Point(32, 40);
			this.soundFileTextBox.Name = "soundFileTextBox";
			this.soundFileTextBox.Size = new System.Drawing.Size(344, 21);
			this.soundFileTextBox.TabIndex = 2;
			this.soundFileTextBox.Text = "";
			// 
			// stopButton
			// 
			this.stopButton.ImageIndex = 2;
			this.stopButton.ImageList = this.imageList2;
			this.stopButton.Location = new System.Drawing.Point(424, 32);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(32, 32);
			this.stopButton.TabIndex = 1;
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// imageList2
			// 
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// playPauseButton
			// 
			this.playPauseButton.ImageIndex = 0;
			this.playPauseButton.ImageList = this.imageList2;
			this.playPauseButton.Location = new System.Drawing.Point(384, 32);
			this.playPauseButton.Name = "playPauseButton";
			this.playPauseButton.Size = new System.Drawing.Size(32, 32);
			this.playPauseButton.TabIndex = 0;
			this.playPauseButton.Click += new System.EventHandler(this.playPauseButton_Click);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(200, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 568);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// DialogAuditionForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(682, 568);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.splitter1,
																		  this.panel2,
																		  this.panel1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DialogAuditionForm";
			this.Text = "Dialog Audition";
			this.Load += new System.EventHandler(this.DialogAuditionForm_Load);
			this.panel1.ResumeLayout(false);
			this.dialogPakFilesGroupBox.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.dialogSpeechGroupBox.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.textPropertiesGroupBox.ResumeLayout(false);
			this.audioPropertiesGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Both trees share this X value and mouseClickY: each MouseDown handler records the press,
		/// and the Click handlers hit-test it with GetNodeAt.
		/// </summary>
		private int mouseClickX = 0;
		private void dialogPakTreeView_Click(object sender, System.EventArgs e)
		{
			// A click on empty space yields no node and does nothing.
			TreeNode selectedNode = this.dialogPakTreeView.GetNodeAt(this.mouseClickX,this.mouseClickY);

			if (selectedNode != null)
			{
				// Node tags are always set to the pak by the Load handler.
				ManagedDialogPak dialogPak = (ManagedDialogPak)selectedNode.Tag;
				dialogPak.ExportDialogList(this.dialogLinesTreeView);
			}
		}

		private int mouseClickY = 0;
		private void dialogPakTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mouseClickX = e.X;
			mouseClickY = e.Y;
		}

		/// <summary>
		/// The line last clicked; it supplies the sound file shown in soundFileTextBox, which
		/// playback reads.
		/// </summary>
		private ManagedDialogLine selectedDialogLine = null;
		private void dialogLinesTreeView_Click(object sender, System.EventArgs e)
		{
			TreeNode selectedNode = this.dialogLinesTreeView.GetNodeAt(this.mouseClickX,this.mouseClickY);

			if (selectedNode != null)
			{
				// The cast relies on ExportDialogList tagging each node with its line.
				this.selectedDialogLine = (ManagedDialogLine)selectedNode.Tag;
				this.textTagTextBox.Text   = this.selectedDialogLine.TextTag;
				this.soundFileTextBox.Text = this.selectedDialogLine.SoundFile;
				this.Refresh();
			}
		}

		private void splitter2_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{

		}

		private void dialogLinesTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mouseClickX = e.X;
			mouseClickY = e.Y;
		}

		/// <summary>
		/// Playback state: isPlayButton is true when the button offers play, and hasStartedPlayback
		/// is true while an MCI clip is open. Stop resets both.
		/// </summary>
		private System.IO.FileInfo fullAudioFileInfo   = null;
		private bool               isPlayButton        = true;
		private bool               hasStartedPlayback  = false;

		/// <summary>
		/// A first click opens and plays the clip, a second pauses it, and a third resumes it
		/// because the clip is still open. Each change flips ImageIndex between 0 and 1.
		/// </summary>
		private void playPauseButton_Click(object sender, System.EventArgs e)
		{
			if	(	this.soundFileTextBox.Text != null
				&&	this.soundFileTextBox.Text.Length > 0 
				&&	this.isPlayButton 
				)
			{
				// A clip is opened only once per playback; after a pause, the resume branch is
				// used instead.
				if (!this.hasStartedPlayback)
				{
					// The path is the global post-build directory with PopDirectory applied twice,
					// then \Settings\ and the sound file text appended.
					string settingsDirectory = Module.GetGlobalPostBuildDirectory();
					settingsDirectory        = Module.PopDirectory(settingsDirectory);
					settingsDirectory        = Module.PopDirectory(settingsDirectory);
					settingsDirectory       += @"\Settings\";
					settingsDirectory       += this.soundFileTextBox.Text;

					this.fullAudioFileInfo = new System.IO.FileInfo(settingsDirectory);

					// Quoting the full path allows spaces in it. The alias is the bare file name,
					// and every later command refers to the clip by that alias.
					string openString = "open \""   + this.fullAudioFileInfo.FullName  + "\" type mpegvideo "
										+ "alias "  + this.fullAudioFileInfo.Name;

					SendMCIString(openString);

					// from 0 restarts playback at the beginning of the clip.
					SendMCIString("play " + this.fullAudioFileInfo.Name + " from 0");

					this.playPauseButton.ImageIndex   = 1;
					this.isPlayButton       = false;
					this.hasStartedPlayback = true;
				}
				else if (this.fullAudioFileInfo != null)
				{
					SendMCIString("resume " + this.fullAudioFileInfo.Name);

					this.playPauseButton.ImageIndex = 1;
					this.isPlayButton = false;
				}
			}
			else if (this.isPlayButton == false)
			{
				// Reached whenever the button currently offers pause.
				SendMCIString("pause " + this.fullAudioFileInfo.Name);
				
				this.playPauseButton.ImageIndex   = 0;
				this.isPlayButton = true;
			}
		}

		/// <summary>
		/// Stop also closes the clip, so the next play reopens it from the current sound file text.
		/// </summary>
		private void stopButton_Click(object sender, System.EventArgs e)
		{
			if (this.fullAudioFileInfo != null)
			{
				SendMCIString("stop " + this.fullAudioFileInfo.Name);
				SendMCIString("close " + this.fullAudioFileInfo.Name);

				this.hasStartedPlayback = false;
				this.playPauseButton.ImageIndex = 0;
				this.isPlayButton = true;
			}
		}

		// winmm's MCI command interface; under Mono stubs/winmm stands in for it and records the strings.
		[DllImport("winmm.dll")]
		private static extern int mciSendString(string command, System.Text.StringBuilder returnString, int returnLength, IntPtr callback);

		/// <summary>
		/// Return codes and reply text are discarded, so MCI failures go unnoticed here.
		/// </summary>
		private void SendMCIString(string mciString)
		{
			mciSendString(mciString, null, 0, IntPtr.Zero);
		}

		private void DialogAuditionForm_Load(object sender, System.EventArgs e)
		{
			// Each added pak is listed by its file name, the node keeping the pak.
			for (int i = 0; i < this.dialogPakFileCount; i++)
			{
				ManagedDialogPak dialogPak = (ManagedDialogPak)this.dialogPakFiles.GetValue(i);
				// Image index 0 of imageList1 is used both unselected and selected.
				TreeNode pakNode = new TreeNode(dialogPak.ToString(),0,0);
				pakNode.Tag = dialogPak;
				this.dialogPakTreeView.Nodes.Add(pakNode);
			}
		}

		/// <summary>
		/// Selecting by keyboard also refreshes the lines tree, and a mouse click may fill it again
		/// through the Click handler.
		/// </summary>
		private void dialogPakTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			TreeNode selectedNode = this.dialogPakTreeView.SelectedNode;

			if (selectedNode != null)
			{
				ManagedDialogPak dialogPak = (ManagedDialogPak)selectedNode.Tag;
				dialogPak.ExportDialogList(this.dialogLinesTreeView);
			}
		}

	}
}
