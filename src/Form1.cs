/*
 * Main window of the quest editor. It keeps a list of open quest files, shows them in a files
 * tree, and shows the active file's structure in a quest tree that the file builds itself through
 * ExportTreeDisplay. Clicks in either tree go through OnSelectActiveDocument or OnNodeSingleClick,
 * which point the property grid and comment box at the chosen object. Edits from menus, toolbar
 * and clipboard are handed to the active file and followed by RefreshFileDisplayView and
 * ReselectEmbeddedTreeNode, because each rebuild replaces every node. Both trees share one stored
 * mouse-down position, which the click handlers use to find the node under the cursor. Form1_Load
 * sets openedFiles and baseDirectory before LoadIniFile remakes the asset chooser tabs, and
 * closing the window writes the ini settings only once every file is closed.
 */
namespace QuestEditor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;

	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : Form
    {
        //
        // Member Variables
        // 
        private string tokenFile; // the token selection file associated with this Quest File

        
        //
        // gui member variables
        //
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItemEditPulldown;
        private MenuItem menuItemCut;
        private MenuItem menuItemCopy;
        private MenuItem menuItemPaste;
        private MenuItem menuItem4;
        private MenuItem menuItem6;
        private MenuItem menuItemSelectMod;
        private MenuItem menuItemNew;
        private MenuItem menuItemOpen;
        private MenuItem menuItemClose;
        private MenuItem menuItemPrint;
        private MenuItem menuItemExit;
        private MenuItem menuItem2;
        private MenuItem menuItemAddQuestStep;
        private GroupBox propertiesGroupBox;
        private ImageList imageList1;
        private ImageList imageList2;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The file whose structure the quest tree shows and to which most editing commands go;
        /// null when no file is chosen.
        /// </summary>
        private IManagedEditorFile activeFile;
        /// <summary>
        /// Open files in the order they were opened or created, unless SortOpenFiles reorders them;
        /// RefreshAllFilesView casts each entry to ManagedQuestFile, so only those may be added.
        /// </summary>
        private ArrayList openedFiles;
        /// <summary>
        /// Counts files made by CreateNewQuestFile and is never lowered after Form1_Load, so
        /// closing New Quest 2 and creating another file gives New Quest 3.
        /// </summary>
        private int numberOfNewFiles;
        /// <summary>
        /// Node under the cursor at the last double-click in the quest tree.
        /// </summary>
        private TreeNode selectedNode;
        /// <summary>
        /// Client position of the last mouse-down in either tree view; both MouseDown handlers
        /// write it and the Click, DoubleClick and OnNodeDoubleClick code reads it, so it only fits
        /// the tree that was pressed last.
        /// </summary>
        private int mouseClickLocX;
        private int mouseClickLocY;
        private MenuItem menuItemSave;
        private bool isDoubleClick = false;
        /// <summary>
        /// Folder of the last file opened; it seeds the open dialogs and is written to the ini
        /// file.
        /// </summary>
        private String lastOpenFileDialogDirectory;
        /// <summary>
        /// Tag of the node last chosen, or null; HandleObjectProperties and HandleObjectComments
        /// act on it.
        /// </summary>
        private Object selectedObject;
        private String iniFileName;
        /// <summary>
        /// Game folder from GetGlobalRootDirectory, ending with a separator when not empty; when
        /// empty, no asset chooser tab can be made and the audition dialog has no Database default.
        /// </summary>
        private String baseDirectory;



        #region Win Form Globals

        private MenuItem menuItem3;
        private MenuItem dialogAuditionMenuItem;
        ToolBar mainToolbar;
        ToolBarButton newQuestToolbarButton;
        ToolBarButton toolbarSplitter1;
        ToolBarButton openToolbarButton;
        ToolBarButton printToolbarButton;
        ToolBarButton closeToolbarButton;
        ToolBarButton toolbarSplitter2;
        ToolBarButton tokenEditorToolbarButton;
        ToolBarButton toolbarSplitter3;
        ToolBarButton newTriggerToolbarButton;
        ToolBarButton newQuestStepToolbarButton;
        ToolBarButton newConditionToolbarButton;
        ToolBarButton newActionToolbarButton;
        ImageList imageListToolbar;
        ToolBarButton toolBarSplitter1b;
        ToolBarButton toolbarSplitter2b;
        ToolBarButton toolbarSplitter3b;
        ToolBarButton toolbarSplitter4;
        ToolBarButton toolbarSplitter4b;
        ToolBarButton deleteToolbarButton;
        ToolBarButton moveUpToolbarButton;
        ToolBarButton moveDownToolbarButton;
        Panel rightMajorPanel;
        Panel mainMajorPanel;
        Splitter splitter3;
        GroupBox assetChooserGroupBox;
        TabControl assetChooserTabControl;
        Button addNewChooserButton;
        Button removeChooserButton;
        Splitter splitter4;
        ImageList assetChooserImageList;
        MenuItem menuItemAddCondition;
        MenuItem menuItemAddAction;
        StatusBarPanel statusBarPanel1;
        StatusBarPanel statusBarPanel2;
        StatusBar statusBar2;
        ImageList imageList3;

        #endregion

        #region Win Form GUI Globals

        private ContextMenu contextMenu1;
        private MenuItem addQuestStepMenuItem;
        private MenuItem removeQuestStepMenuItem;
        private MenuItem menuItemSaveAs;
        private GroupBox filesGroupBox;
        private PropertyGrid questEdPropertyGrid;
        private TreeView filesTreeView;
        private Panel upperPanel;
        private GroupBox fileDisplayGroupBox;
        private TreeView fileDisplayTreeView;
        private Splitter splitter1;
        private Panel lowerPanel;
        private TextBox commentTextBox;
        private GroupBox commentGroupBox;
        private Splitter splitter2;
        private StatusBar statusBar1;
        private ImageList iconImageList;
        private MenuItem menuItem5;
        private MenuItem menuItemAddTrigger;
        private MenuItem menuSaveAll;

        #endregion
        



        #region Initialization

        public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The designer components are disposed only on an explicit Dispose, before the base form
		/// releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        #endregion


        #region Member variable methods

        public string TokenFile
        {
            get { return tokenFile; }
            set { tokenFile = value; }
        }

        #endregion

	
        #region Other methods

        /// <summary>
        /// Only a ManagedQuestFile is added. The files tree is rebuilt first so the new file has a
        /// node, and that node is then found by reference so its tag, the new file, becomes the
        /// active document.
        /// </summary>
        public void CreateNewQuestFile()
        {
            ManagedQuestFile newQuestFile;     
            IManagedEditorFile newFile = GetAppropriateManagedFileType(".qst");
            if(newFile != null)
            {
                newQuestFile = newFile as ManagedQuestFile;
                if (newQuestFile != null)
                {
                    // With the counter at 0 the name is New Quest 1 and the counter becomes 1.
                    String name = "New Quest " + (numberOfNewFiles + 1);
                    numberOfNewFiles++;
                    newQuestFile.QuestName = name;
                    openedFiles.Add(newQuestFile);
                    RefreshAllFilesView();
                    OnSelectActiveDocument(ReselectEmbeddedTreeNode(filesTreeView, newQuestFile).Tag);

                }
            }
        }


        public void CreateNewTriggerFile()
        {
        }

        /// <summary>
        /// Returns None when the file was unchanged or null, Yes or No from the prompt, or Cancel
        /// when the user cancelled or the save left edits; for a non-null file only Cancel keeps it
        /// open.
        /// </summary>
        public DialogResult CloseQuestEditorFile(IManagedEditorFile file)
        {
            DialogResult dialogResult = DialogResult.None;

            if (file != null)
            {
                if (file.HasBeenEditted())
                {
                    dialogResult = MessageBox.Show("This file has been changed. Would you like to save?",
                        "Closing File",
                        MessageBoxButtons.YesNoCancel);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // With the warning suppressed, a failed write shows only in the status bar,
                        // and the file stays open with its edits, as after Cancel.
                        SaveQuestEditorFile(file, true);
                        // SaveQuestEditorFile returns true even after a failed write, so the
                        // edited flag, not its result, decides whether the file may close.
                        if (file.HasBeenEditted())
                        {
                            return DialogResult.Cancel;
                        }
                    }
                    else if (dialogResult == DialogResult.Cancel)
                    {
                        return DialogResult.Cancel;
                    }
                }


                // Answering No also reaches here and drops the edits; the active document and
                // selection are cleared even when another file was the active one.
                openedFiles.Remove(file);
                OnSelectActiveDocument(null);
                OnNodeSingleClick(null);
                RefreshAllFilesView();
            }

            
            return dialogResult;
        }

        /// <summary>
        /// Closes files from the front of the list until it is empty, stopping at the first Cancel;
        /// the result is that Cancel, the last file's result, or None when no file was open.
        /// </summary>
        public DialogResult CloseAllQuestEditorFiles()
        {
            DialogResult dialogResult = DialogResult.None;

            if(openedFiles.Count > 0)
            {
                do
                {
                    // Each pass takes only the first entry and breaks at once, because
                    // CloseQuestEditorFile removes it from the list that foreach is walking.
                    foreach(Object obj in openedFiles)
                    {
                        IManagedEditorFile file = obj as IManagedEditorFile;
                        dialogResult = CloseQuestEditorFile(file);
                        break;
                    }
                    if (dialogResult == DialogResult.Cancel)
                    {
                        return dialogResult;
                    }
                }while(openedFiles.Count > 0);
            }

         
            return dialogResult;
        }

        /// <summary>
        /// Only a ManagedQuestFile takes steps; the new step is found by reference in the rebuilt
        /// tree and selected.
        /// </summary>
        public void AddNewQuestStep()
        {
            if(activeFile != null)
            {
                ManagedQuestFile questFile = activeFile as ManagedQuestFile;
                if(questFile != null)
                {
                    ManagedQuestStep emptyQuestStep = null;
                    emptyQuestStep = questFile.AddNewQuestStep();
                    RefreshFileDisplayView();
                    ReselectEmbeddedTreeNode(fileDisplayTreeView, emptyQuestStep);
                }
            }
        }

        /// <summary>
        /// The selected node is passed to the file, which decides where the trigger goes; its tag
        /// is read before the rebuild replaces every node, so the same object can be selected again
        /// afterwards.
        /// </summary>
        public void AddNewTrigger()
        {
            TreeNode node;
            if (activeFile != null)
            {
                node = fileDisplayTreeView.SelectedNode;
                if (node != null)
                {
                    Object tag = node.Tag;
                    activeFile.OnAddNewTrigger(node);
                    RefreshFileDisplayView();
                    ReselectEmbeddedTreeNode(fileDisplayTreeView, tag);
                }

            }
        }

        /// <summary>
        /// Acts only when the selected node is the Conditions group, and then does what a
        /// double-click on it does, at the position of the last mouse-down in a tree.
        /// </summary>
        public void AddNewCondition()
        {
            TreeNode node = fileDisplayTreeView.SelectedNode;

            if (node != null 
                && node.Tag.ToString().Equals("Conditions"))
            {
                OnNodeDoubleClick(node);
            }
        }

        /// <summary>
        /// Same as AddNewCondition, for the Actions group node.
        /// </summary>
        public void AddNewAction()
        {
            TreeNode node = fileDisplayTreeView.SelectedNode;

            if (node != null 
                && node.Tag.ToString().Equals("Actions"))
            {
                OnNodeDoubleClick(node);
            }
        }

        /// <summary>
        /// Clears and rebuilds the files tree with one node per open file, image index 2 for both
        /// states, and the file as its tag; the previous selection is lost.
        /// </summary>
        public void RefreshAllFilesView()
        {
            filesTreeView.Nodes.Clear();
            foreach(Object obj in openedFiles)
            {
                TreeNode node;
                ManagedQuestFile questFile = (ManagedQuestFile)obj;
                node = new TreeNode(questFile.ToString(), 2, 2);
                node.Tag = questFile;
                filesTreeView.Nodes.Add(node);
            }
        }
        /// <summary>
        /// Selects the first node, depth first, whose tag is the very object given; with no match
        /// the tree's selection is cleared and null is returned.
        /// </summary>
        public TreeNode ReselectEmbeddedTreeNode(TreeView parentTree, Object tag)
        {
            TreeNode reselectedNode = ReselectEmbeddedTreeNode_Recurse(parentTree.Nodes, tag);
            parentTree.SelectedNode = reselectedNode;            
            return reselectedNode;
        }

        /// <summary>
        /// Pre-order search: a node is checked before its children and its children before its
        /// later siblings, so when one tag sits at two places the upper one wins.
        /// </summary>
        public TreeNode ReselectEmbeddedTreeNode_Recurse(TreeNodeCollection nodes, Object tag)
        {
            TreeNode treeNode;
            TreeNode foundNode;
            foreach(Object obj in nodes)
            {
                treeNode = (TreeNode)obj;
                // Reference comparison, so a rebuilt tree whose nodes carry the same objects can
                // still be searched for them.
                if(Object.ReferenceEquals(treeNode.Tag, tag))
                {
                    return treeNode;
                }

                if(treeNode.Nodes.Count > 0)
                {
                    foundNode = ReselectEmbeddedTreeNode_Recurse(treeNode.Nodes, tag);
                    if(foundNode != null)
                    {
                        return foundNode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Makes the object current for the property grid and loads its comment into the comment
        /// box; null disables and empties the comment box and leaves the grid as it was.
        /// </summary>
        public void OnNodeSingleClick(Object @object)
        {
            selectedObject = @object;
            HandleObjectProperties();
            HandleObjectComments(false);
        }

        /// <summary>
        /// The stored mouse position is in the quest tree's client coordinates; it is turned into
        /// screen coordinates for the file's handler. Nothing happens without an active file.
        /// </summary>
        public void OnNodeDoubleClick(TreeNode node)
        {
            if (activeFile != null)
            {
                
                Point screenPoint = fileDisplayTreeView.PointToScreen(new Point(mouseClickLocX, mouseClickLocY));

                activeFile.OnNodeDoubleClick(node, screenPoint.X, screenPoint.Y);
            }
        }

        public void OnNodeDeselect()
        {
            questEdPropertyGrid.SelectedObject = null;
        }

        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is cancelled.
        /// </summary>
        public string QueryFilePath(String fileTypes)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = fileTypes;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                return saveFileDialog1.FileName;
            }

            return "";
        }

        /// <summary>
        /// Asks for a path when the file has none. False means the file still has no name and
        /// nothing was written; true means a write was tried, whatever its outcome, which goes to
        /// the status bar and, unless suppressed, a message box.
        /// </summary>
        public bool SaveQuestEditorFile(IManagedEditorFile file, bool suppressReadOnlyWarning)
        {
            if(file != null)
            {
                if(!file.HasFilename())
                {
                    file.Filename = QueryFilePath(file.GetFileType());
                }

                if(file.HasFilename())
                {
                    String statusString;                
                    
                    if (file.Save())
                    {
                        statusString = "Successfully saved ";
                        String fileName = file.Filename;
                        // Only the last 30 characters are kept: a 45-character path shows as ...
                        // and its final 30 characters, 33 in all.
                        if (fileName.Length > 30)
                        {
                            fileName = fileName.Substring(fileName.Length - 30, 30);
                            fileName = fileName.Insert(0, "...");
                        }
                        statusString += fileName;
                    }
                    else
                    {
                        statusString = "Could not save ";
                        String fileName = file.Filename;
                        if (fileName.Length > 30)
                        {
                            fileName = fileName.Substring(fileName.Length - 30, 30);
                            fileName = fileName.Insert(0, "...");
                        }
                        statusString += fileName;
                        statusString += ". Check that the file is writtable or checked out from source control and try again.";
                        if (!suppressReadOnlyWarning)
                        {
                            MessageBox.Show(statusString);
                        }
                    }
                    // The failure text is long, so SetStatus shows its first 62 characters and
                    // ..., while the message box above shows it whole.
                    SetStatus(statusString);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each open file is saved in turn, so each unnamed one opens its own save dialog; the
        /// results are not collected.
        /// </summary>
        public void SaveAllQuestEditorFiles(bool suppressReadOnlyWarnings)
        {
            foreach(Object obj in openedFiles)
            {
                IManagedEditorFile file;
                file = obj as IManagedEditorFile;
                SaveQuestEditorFile(file, suppressReadOnlyWarnings);
            }
        }

        /// <summary>
        /// Anything that is not an IManagedEditorFile gives a null active file. The grid shows the
        /// file, the comment box follows whether the object takes comments, and the quest tree is
        /// rebuilt for it.
        /// </summary>
        public void OnSelectActiveDocument(Object file)
        {   
            if(file != null)
            {
                activeFile = file as IManagedEditorFile;
            }
            else
            {
                activeFile = null;
            }
            // The grid is enabled here because HandleObjectProperties may have disabled it for an
            // earlier selection.
            questEdPropertyGrid.Enabled = true;

          
            questEdPropertyGrid.SelectedObject = activeFile;

            if(file is IManagedComment)
            {
                commentTextBox.Enabled = true;
            }
            else
            {
                commentTextBox.Enabled = false;
            }

            RefreshFileDisplayView();
        }

        /// <summary>
        /// The match is exact and case-sensitive: .qst gives a new ManagedQuestFile bound to this
        /// form, while .tgr, .QST or any other extension gives null.
        /// </summary>
        public IManagedEditorFile GetAppropriateManagedFileType(String fileExtension)
        {
            IManagedEditorFile managedFile = null;
            if(fileExtension.Equals(".qst"))
            {
                managedFile = new ManagedQuestFile(this);
            }
            else if(fileExtension.Equals(".tgr"))
            {
            }
            return managedFile;
        }

        /// <summary>
        /// Tags whose text is Conditions or Actions mark group nodes that stay expanded; any other
        /// node, and one with no tag, may collapse.
        /// </summary>
        public bool VerifyCollapsibleNode(TreeNode node)
        {
            Object obj;
            bool doCollapse = true;
            obj = node.Tag;
            
            if(obj != null)
            {
                if (obj.ToString().Equals("Conditions"))
                {
                    doCollapse = false;
                }

                else if(obj.ToString().Equals("Actions"))
                {
                    doCollapse = false;
                }
            }
            return doCollapse;
        }

        /// <summary>
        /// True copies the box's text into the selected object and false loads the object's comment
        /// into the box; without an object that takes comments, the box is disabled and emptied and
        /// nothing is written.
        /// </summary>
        public void HandleObjectComments(bool doSetComments)
        {
            IManagedComment comment = selectedObject as IManagedComment;
            

            if (comment != null)
            {
                commentTextBox.Enabled = true;
                if (doSetComments)
                {
                    comment.SetComments(commentTextBox.Text);
                }
                else
                {
                    commentTextBox.Text = comment.GetComments();
                }
            }
            else
            {
                commentTextBox.Enabled = false;
                commentTextBox.Text = "";
            }
        }


        /// <summary>
        /// Only objects with IManagedComment are shown and editable in the grid; a null selection
        /// leaves the grid as it is.
        /// </summary>
        public void HandleObjectProperties()
        {
            // The object selected has some properties, not all do
            if (selectedObject != null)
            {
                // The comment interface identifies classes that have properties
                if (selectedObject is IManagedComment)
                {
                    questEdPropertyGrid.Enabled = true;
                    questEdPropertyGrid.SelectedObject = selectedObject;
                }
                else
                {
                    questEdPropertyGrid.Enabled = false;
                    questEdPropertyGrid.SelectedObject = null;
                }
            }
        }

        /// <summary>
        /// Null or empty text leaves the panel unchanged; text over 65 characters is cut to its
        /// first 62 plus ..., so a 70-character message shows as 65.
        /// </summary>
        public void SetStatus(String statusString)
        {
            if( (statusString != null) &&
                (statusString.Length > 0))
            {
                // max # of allowable characters
                if(statusString.Length > 65) 
                { 
                    statusString = statusString.Substring(0, 62); 
                    statusString += "..."; 
                }
                statusBarPanel1.Text = statusString; 
            }
        }         

        /// <summary>
        /// The game folder of the settings, ending with a separator when one is set. It reads the
        /// settings itself, because Form1_Load calls it before LoadIniFile.
        /// </summary>
        public String GetGlobalRootDirectory()
        {
            // D:\Game becomes D:\Game\ on Windows; a value already ending in either slash, or an
            // empty one, is returned unchanged.
            String rootDirectory = Module.GetSetting("RootDirectory");
            if ((rootDirectory.Length > 0) && !rootDirectory.EndsWith("\\") && !rootDirectory.EndsWith("/"))
            {
                rootDirectory += Path.DirectorySeparatorChar;
            }
            return rootDirectory;
        }

        /// <summary>
        /// Reads the token file, the last open folder and the asset chooser tabs from the ini
        /// file. A tab is only made again when there is a game folder to browse.
        /// </summary>
        public void LoadIniFile()
        {
            // Form1_Load has already set baseDirectory, which AddNewAssetChooserTab needs to make
            // the tabs read here.
            iniFileName = Module.GetIniFileName();
            Dictionary<String, String> settings = Module.ReadSettings();
            String value;

            if (settings.TryGetValue("TokenFile", out value))
            {
                TokenFile = value;
            }
            if (settings.TryGetValue("LastOpenDirectory", out value))
            {
                lastOpenFileDialogDirectory = value;
            }
            if (settings.TryGetValue("AssetChooserTabs", out value))
            {
                // Names are stored joined by |, and empty pieces are skipped, so ||Props| gives
                // one tab, Props; without a game folder no tab is made and the next SaveIniFile
                // leaves the name out.
                foreach (String tabName in value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    AddNewAssetChooserTab(tabName);
                }
            }
        }

        /// <summary>
        /// Writes the token file, the last open folder and the names of the asset chooser tabs to
        /// the ini file; its other settings are kept.
        /// </summary>
        public void SaveIniFile()
        {
            Dictionary<String, String> settings = new Dictionary<String, String>();
            List<String> tabNames = new List<String>();

            // Names are taken in tab order, so Props and Weapons are written as Props|Weapons; a
            // name that contains | comes back as two tabs.
            foreach (TabPage tab in assetChooserTabControl.TabPages)
            {
                tabNames.Add(tab.Text);
            }
            settings["TokenFile"] = TokenFile;
            settings["LastOpenDirectory"] = lastOpenFileDialogDirectory;
            settings["AssetChooserTabs"] = String.Join("|", tabNames.ToArray());
            Module.WriteSettings(settings);
        }

        /// <summary>
        /// Rebuilds the quest tree from the active file, fully expanded; empty without one.
        /// </summary>
        public void RefreshFileDisplayView()
        {
            // BeginUpdate and EndUpdate keep the tree from repainting while it is cleared, filled
            // by the file and expanded.
            fileDisplayTreeView.BeginUpdate();
            fileDisplayTreeView.Nodes.Clear();
            if (activeFile != null)
            {
                activeFile.ExportTreeDisplay(fileDisplayTreeView);
                fileDisplayTreeView.ExpandAll();
            }
            fileDisplayTreeView.EndUpdate();
        }

        /// <summary>
        /// Gives the editor the current token file and keeps the file it ends with on OK; returns
        /// the selected token then, or null on cancel.
        /// </summary>
        public string OpenTokenEditor()
        {
            TokenEditorForm tokenForm = new TokenEditorForm();
            tokenForm.TokenFile = TokenFile;
            if (tokenForm.ShowDialog() == DialogResult.OK)
            {
                TokenFile = tokenForm.TokenFile;
                return tokenForm.GetSelectedToken();
            }            
            return null;
        }

        /// <summary>
        /// A given file opens the audition window on that pak alone; otherwise the user picks one
        /// or more paks and all go into one window. Each window is shown modally and disposed once
        /// it closes.
        /// </summary>
        public void OpenDialogAuditionTool(String optionalFile)
        {
            OpenFileDialog dialog;
            IEnumerator enumerator;
            String path;

            if ((optionalFile != null) && (optionalFile.Length > 0))
            {
                DialogAuditionForm auditionFormPop = new DialogAuditionForm();
                auditionFormPop.AddDialogPak(optionalFile);
                auditionFormPop.ShowDialog();
                auditionFormPop.Dispose();
            }
            else 
            {
                dialog = new OpenFileDialog();

                if ((lastOpenFileDialogDirectory != null) && (lastOpenFileDialogDirectory.Length > 0))
                {
                    dialog.InitialDirectory = lastOpenFileDialogDirectory;
                }
                else if (baseDirectory.Length > 0)
                {
                    String file = baseDirectory + "Database";
                    dialog.InitialDirectory = file;
                    this.lastOpenFileDialogDirectory = file;
                }
                dialog.Title = "Open Dialog Pak Files";

                dialog.Multiselect = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    DialogAuditionForm auditionForm = new DialogAuditionForm();
                    enumerator = dialog.FileNames.GetEnumerator();

                    bool doGetDirectory = true;
                    // Walks the selected names in order; the first name's folder is remembered for
                    // the next open dialog, and the loop ends when MoveNext finds no more names.
                    if(enumerator.MoveNext())
                    {
                        while (enumerator.Current != null)
                        {
                            path = (String)enumerator.Current;

                            // Get last file directory
                            if(doGetDirectory)
                             {
                                 FileInfo info = new FileInfo(path);
                                 lastOpenFileDialogDirectory = info.Directory.FullName;
                                 doGetDirectory = false;
                             }

                            auditionForm.AddDialogPak(path);

                            if (!enumerator.MoveNext())
                            {
                                break;
                            }
                        }
                    }    

                    auditionForm.ShowDialog();
                    auditionForm.Dispose();
                }
            }
        }

        
		/// <summary>
		/// Reorders the open files with FileSortComparer; the files tree shows the new order only
		/// after RefreshAllFilesView.
		/// </summary>
		public void SortOpenFiles()
		{
			openedFiles.Sort(new FileSortComparer());
		}

        /// <summary>
        /// Asks for quest files, in the folder last opened, and opens each of them.
        /// </summary>
        public void OpenQuestEditorFile()
        {
            // The filter comes from a fresh quest file that is never added to the open files; each
            // chosen path goes through OpenQuestEditorFile(String).
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = GetAppropriateManagedFileType(".qst").GetFileType();
            dialog.Title = "Open Quest Files";
            dialog.Multiselect = true;
            if ((lastOpenFileDialogDirectory != null) && (lastOpenFileDialogDirectory.Length > 0))
            {
                dialog.InitialDirectory = lastOpenFileDialogDirectory;
            }

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                foreach (String path in dialog.FileNames)
                {
                    OpenQuestEditorFile(path);
                }
            }
        }

        /// <summary>
        /// Opens the file into the files tree and makes it the active document; the file keeps its
        /// name, so a save writes back to it.
        /// </summary>
        public void OpenQuestEditorFile(String path)
        {
            FileInfo info = new FileInfo(path);
            // The folder is remembered even when the load below fails.
            lastOpenFileDialogDirectory = info.Directory.FullName;
            // The extension picks the file type, so only .qst, matched exactly, can load; any
            // other shows the message below.
            ManagedQuestFile questFile = GetAppropriateManagedFileType(info.Extension) as ManagedQuestFile;
            if ((questFile == null) || !questFile.Load(info.FullName))
            {
                MessageBox.Show("Could not open " + path + ".");
                return;
            }
            // A path that is already open is added again as a separate entry; the files tree is
            // rebuilt and the new file's node found by reference to make it active.
            openedFiles.Add(questFile);
            RefreshAllFilesView();
            OnSelectActiveDocument(ReselectEmbeddedTreeNode(filesTreeView, questFile).Tag);
        }

        /// <summary>
        /// Prints the active quest as the quest tree shows it; with no active file nothing is
        /// printed.
        /// </summary>
        public void PrintQuestWindow()
        {
            // An InvalidPrinterException from the chosen printer is shown in a message box instead
            // of ending the print call.
            if (activeFile != null)
            {
                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = CreatePrintDocument();
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        printDialog.Document.Print();
                    }
                    catch (System.Drawing.Printing.InvalidPrinterException exception)
                    {
                        MessageBox.Show(exception.Message, "Print");
                    }
                }
            }
        }

        /// <summary>
        /// A line for each node of the quest tree, in tree order, indented by its depth and
        /// followed by its comment.
        /// </summary>
        public ArrayList GetPrintLines()
        {
            // Reads the quest tree as it is now, so it reflects the active file's last rebuild.
            ArrayList lines = new ArrayList();
            AddPrintLines(fileDisplayTreeView.Nodes, "", lines);
            return lines;
        }

        /// <summary>
        /// Depth first: a node's line comes before its children's, each level indented four more
        /// spaces. A step Find key with a Conditions child gives Find key, then four spaces and
        /// Conditions; a comment follows after two spaces and //.
        /// </summary>
        private void AddPrintLines(TreeNodeCollection nodes, String indent, ArrayList lines)
        {
            foreach (TreeNode node in nodes)
            {
                String line = indent + node.Text;
                IManagedComment comment = node.Tag as IManagedComment;
                if ((comment != null) && (comment.GetComments().Length > 0))
                {
                    line += "  // " + comment.GetComments();
                }
                lines.Add(line);
                AddPrintLines(node.Nodes, indent + "    ", lines);
            }
        }

        /// <summary>
        /// The print lines over as many pages as they need.
        /// </summary>
        public System.Drawing.Printing.PrintDocument CreatePrintDocument()
        {
            // The lines are gathered once, here, so edits made while the print dialog is open are
            // not printed.
            ArrayList lines = GetPrintLines();
            int nextLine = 0;
            System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
            document.DocumentName = activeFile.ToString();
            // nextLine is shared by both handlers; resetting it at BeginPrint lets the same
            // document print again from its first line.
            document.BeginPrint += delegate { nextLine = 0; };
            document.PrintPage += delegate(object sender, System.Drawing.Printing.PrintPageEventArgs e)
            {
                float y = e.MarginBounds.Top;
                float lineHeight = Font.GetHeight(e.Graphics);
                // Lines are drawn down from the top margin while a whole line still fits: with a
                // margin height of 900 and a line height of 18, each page takes 50 lines, so 120
                // lines print as 50, 50 and 20.
                while ((nextLine < lines.Count) && (y + lineHeight <= e.MarginBounds.Bottom))
                {
                    e.Graphics.DrawString((String)lines[nextLine], Font, Brushes.Black, e.MarginBounds.Left, y);
                    y += lineHeight;
                    nextLine++;
                }
                // While lines remain, HasMorePages makes the document raise PrintPage again for
                // the next page.
                e.HasMorePages = nextLine < lines.Count;
            };
            return document;
        }




        /// <summary>
        /// Without a game folder no tab is made and null is returned, because each tab is built on
        /// that folder.
        /// </summary>
        private AssetChooserTab AddNewAssetChooserTab(String tabName)
        {
            if ((baseDirectory != null) && (baseDirectory.Length > 0))
            {   
                AssetChooserTab assetChooser = new AssetChooserTab(baseDirectory, this);

                assetChooser.Text = tabName;
                assetChooserTabControl.TabPages.Add(assetChooser);
                return assetChooser;
            }
            return null;
         }

        /// <summary>
        /// Removes the selected tab; with none selected nothing happens.
        /// </summary>
        private void DeleteAssetChooserTab()
        {
            if (assetChooserTabControl.SelectedTab != null)
            {
                assetChooserTabControl.TabPages.Remove(assetChooserTabControl.SelectedTab);
            }
        }

        /// <summary>
        /// Returns the known token file, or asks for a .bin file and keeps the choice; an empty
        /// string means the user cancelled.
        /// </summary>
        private String ForceGetTokenFile()
        {
            if ((TokenFile != null) && (TokenFile.Length > 0))
            {
                return TokenFile;
            }
            
            OpenFileDialog dialog;
            dialog = new OpenFileDialog();

            dialog.Filter = "Token Bin Files (*.bin)|*.bin";
            dialog.Title = "Open Token File";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.TokenFile = dialog.FileName;
                return TokenFile;
            }
            return "";

        }

        public ImageList GetAssetChooserImageList()
        {
            return assetChooserImageList;
        }

        /// <summary>
        /// Returns the selected tab's asset file, or an empty string when no tab is selected or the
        /// tab is not an AssetChooserTab.
        /// </summary>
        public String GetSelectedAssetFile()
        {
            if (assetChooserTabControl.SelectedTab != null)
            {
                AssetChooserTab chooser = assetChooserTabControl.SelectedTab as AssetChooserTab;
                if (chooser != null)
                {
                    return chooser.GetSelectedAssetFile();
                }
            }
            return "";            
        }  
		#endregion

        #region Event Handlers



        // This event handler will create a new quest file.
        private void menuItemNew_Click(object sender, System.EventArgs e)
        {
            CreateNewQuestFile();
        }

        /// <summary>
        /// Lists &lt;None&gt; first and then each folder under the game folder's CustomMaps; a
        /// missing folder leaves only &lt;None&gt;. Choosing index 0, &lt;None&gt;, sets an empty
        /// mod name on every tab.
        /// </summary>
        private void menuItemSelectMod_Click(object sender, System.EventArgs e)
        {
            ModSelectForm modForm = new ModSelectForm();
            modForm.AddItemToList("<None>");
            try
            {
                String[] directories;
                // With an empty game folder the path is CustomMaps\ relative to the working
                // directory.
                directories = Directory.GetDirectories(GetGlobalRootDirectory() + "CustomMaps\\", "*");
                for (int i = 0; i< directories.Length; ++i)
                {
                    DirectoryInfo directory = new DirectoryInfo(directories[i]);
                    modForm.AddItemToList(directory.Name);
                }
            }
            catch (DirectoryNotFoundException)
            {
            }
            if (modForm.ShowDialog(this) == DialogResult.OK)
            {
                if(modForm.GetSelectedIndex() > 0)
                {
                    SetSelectedMod(modForm.GetSelectedItem());
                }
                else
                {
                    SetSelectedMod("");
                }
            }
        }
        /// <summary>
        /// Each tab page is cast to AssetChooserTab and reloads its file view for the mod; an empty
        /// name stands for the &lt;None&gt; choice.
        /// </summary>
        private void SetSelectedMod(String modName)
        {
            foreach(Object obj in assetChooserTabControl.TabPages)
            {
                ((AssetChooserTab)obj).InitializeFileView(modName);
            }
        }

        // This event handler will cause the applications to close.
        private void menuItemExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
		}

        // This event handler is invoked when the window is first opened.
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // openedFiles must exist before any file command and baseDirectory before LoadIniFile,
            // whose tabs need it; OnNodeSingleClick(null) starts the comment box disabled and
            // empty.
            openedFiles = new ArrayList();
            baseDirectory = GetGlobalRootDirectory();
            isDoubleClick = false;
            tokenFile = "";
            numberOfNewFiles = 0;

            OnNodeSingleClick(null);
            LoadIniFile();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            
        }

        private void menuItemAddQuestStep_Click(object sender, System.EventArgs e)
        {
            AddNewQuestStep();   
        }
        // This event handler will be invoked when a property is changed on
        // the property grid
        private void questEdPropertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            // A property change can alter the text of a file or its nodes, so both trees are
            // rebuilt from their objects; their selections are not restored.
            RefreshAllFilesView();
            RefreshFileDisplayView();            
        }

        // This event handler will save the active document
        private void menuItemSave_Click(object sender, System.EventArgs e)
        {
            if (activeFile != null)
            {
                SaveQuestEditorFile(activeFile, false);
            }          
        }

        private void menuItemOpen_Click(object sender, System.EventArgs e)
        {
            OpenQuestEditorFile();
        }


        // This event handler will close the active document.
        private void menuItemClose_Click(object sender, System.EventArgs e)
        {
            // Each files-tree node's tag is the ManagedQuestFile that RefreshAllFilesView stored
            // in it.
            if (filesTreeView.SelectedNode != null)
            {
                ManagedQuestFile managedFile = (ManagedQuestFile)filesTreeView.SelectedNode.Tag;
                CloseQuestEditorFile(managedFile);
            }
        }


        // This event handler will print the current file
        private void menuItemPrint_Click(object sender, System.EventArgs e)
        {
            PrintQuestWindow();
        }



        private void addQuestStepMenuItem_Click(object sender, System.EventArgs e)
        {
            AddNewQuestStep();
        }

        /// <summary>
        /// Only quest steps can be removed from this menu; the tree is rebuilt only when the file
        /// reports the node was deleted.
        /// </summary>
        private void removeQuestStepMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = fileDisplayTreeView.SelectedNode;
            if ((node != null) && (node.Tag is ManagedQuestStep))
            {
                if (MessageBox.Show("Are you sure you want to remove '" + node.Text + "'?", "Remove Element", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (activeFile.OnNodeDelete(node))
                    {
                        RefreshFileDisplayView();
                    }
                }
            }
        }

        private void menuItemSaveAs_Click(object sender, System.EventArgs e)
        {
            if (activeFile != null)
            {
                // A cancelled dialog gives an empty string, which Filename ignores, so the file is
                // saved again under its old name.
                activeFile.Filename = QueryFilePath(activeFile.GetFileType());
                SaveQuestEditorFile(activeFile, false);
            }          
        }

        private void splitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
        }

        // file tree view files treeview
        private void filesTreeView_Click(object sender, System.EventArgs e)
        {    
            // Uses the point stored by MouseDown; a click on empty space clears the active
            // document and empties the quest tree.
            TreeNode node;
            node = filesTreeView.GetNodeAt(mouseClickLocX, mouseClickLocY);

            if (node != null)
            {
                OnSelectActiveDocument(node.Tag);
            }
            else
            {
                OnSelectActiveDocument(null);
            }
        }

        private void filesTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.mouseClickLocX = e.X;
            this.mouseClickLocY = e.Y;
        }

        // file display tree view treeview
        private void fileDisplayTreeView_Click(object sender, System.EventArgs e)
        {
            TreeNode node;
            node = fileDisplayTreeView.GetNodeAt(mouseClickLocX, mouseClickLocY);
                        
            if(node != null)
            {
                OnNodeSingleClick(node.Tag);
            }
            else
            {
                OnNodeSingleClick(null);
            }
        }

        /// <summary>
        /// The object under the cursor is chosen as soon as the button goes down; Click later
        /// repeats this at the same stored point.
        /// </summary>
        private void fileDisplayTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.mouseClickLocX = e.X;
            this.mouseClickLocY = e.Y;
            TreeNode node = fileDisplayTreeView.GetNodeAt(mouseClickLocX, mouseClickLocY);
            if (node != null)
            {
                OnNodeSingleClick(node.Tag);
            }
            else
            {
                OnNodeSingleClick(null);
            }
        }

        /// <summary>
        /// The node under the stored point gets the double-click; a double-click on empty space
        /// does nothing.
        /// </summary>
        private void fileDisplayTreeView_DoubleClick(object sender, System.EventArgs e)
        {
            this.selectedNode = fileDisplayTreeView.GetNodeAt(mouseClickLocX, mouseClickLocY);

            if (selectedNode != null)
            {   
                OnNodeDoubleClick(selectedNode);
                isDoubleClick = true;
            }           
		}

        private void fileDisplayTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (!VerifyCollapsibleNode(e.Node))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Leaving the comment box writes its text into whichever object is selected at that
        /// moment.
        /// </summary>
        private void commentTextBox_Leave(object sender, System.EventArgs e)
        {
            HandleObjectComments(true);
        }

        private void menuSaveAll_Select(object sender, EventArgs e)
        {
        }

        private void menuSaveAll_Click(object sender, System.EventArgs e)
        {
            SaveAllQuestEditorFiles(false);
        }
        
        /// <summary>
        /// A Cancel from any file's prompt keeps the window open and skips the ini file; otherwise
        /// every file is closed before the settings are written.
        /// </summary>
        private void Form1_Closing(object sender, CancelEventArgs e)
        {   
            if (CloseAllQuestEditorFiles() == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            else
            {
                SaveIniFile();            
            }
        }

        private void menuItemAddTrigger_Click(object sender, EventArgs e)
        {
            AddNewTrigger();
        }

        private void menuItemAddCondition_Click(object sender, EventArgs e)
        {
             AddNewCondition();
        }

        private void menuItemAddAction_Click(object sender, EventArgs e)
        {   
             AddNewAction();
        }

        private void dialogAuditionMenuItem_Click(object sender, EventArgs e)
        {
            OpenDialogAuditionTool("");
        }

        /// <summary>
        /// Selecting a file node shows that file in the grid and comment box without making it the
        /// active document.
        /// </summary>
        private void filesTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = filesTreeView.SelectedNode;
            if (node != null)
            {
                OnNodeSingleClick(node.Tag);
            }
        }

        /// <summary>
        /// Dispatches on the pressed button; the editing buttons call the same methods as the
        /// menus.
        /// </summary>
        private void mainToolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == newQuestToolbarButton)
            {
                CreateNewQuestFile();
            }

            else if (e.Button == openToolbarButton)
            {
                OpenQuestEditorFile();
            }

            else if (e.Button == closeToolbarButton)
            {
                TreeNode selectedNode = filesTreeView.SelectedNode;
                if (selectedNode != null)
                {
                    IManagedEditorFile managedFile = selectedNode.Tag as IManagedEditorFile;
                    if (managedFile != null)
                    {
                        CloseQuestEditorFile(managedFile);
                    }
                }
            }

            else if (e.Button == printToolbarButton)
            {
                PrintQuestWindow();
            }
            else if (e.Button == tokenEditorToolbarButton)
            {
                // The token file chosen is kept even with no node selected; the token id is
                // applied only when a node, an id and an active file are all present, and the
                // node's object is then selected again after the rebuild.
                String stringId;
                stringId = OpenTokenEditor();
                TreeNode selectedTreeNode = fileDisplayTreeView.SelectedNode;
                if (selectedTreeNode != null)
                {
                    if ((stringId != null) && (stringId.Length > 0))
                    {
                        if (activeFile != null)
                        {
                            Object selectedObject = selectedTreeNode.Tag;
                            activeFile.HandleTokenSelection(selectedObject, stringId);
                            RefreshFileDisplayView();
                            ReselectEmbeddedTreeNode(fileDisplayTreeView, selectedObject);
                        }
                    }
                }
            }
            else if (e.Button == newQuestStepToolbarButton)
            {
               AddNewQuestStep();
            }

            else if (e.Button == newTriggerToolbarButton)
            {
               AddNewTrigger();
            }

            else if (e.Button == newConditionToolbarButton)
            {
               AddNewCondition();
            }

            else if (e.Button == newActionToolbarButton)
            {
                AddNewAction();
            }

            else if (e.Button == deleteToolbarButton)
            {
                // Unlike the Remove Quest Step menu item, any selected node may be offered for
                // deletion; the file decides through OnNodeDelete whether it goes.
                TreeNode node;
                String message;
                node = fileDisplayTreeView.SelectedNode;
                if (node != null)
                {
                    message = "Are you sure you want to remove '";
                    message += node.Text;
                    message += "'?";
                    if (MessageBox.Show(message, "Remove Element", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (activeFile.OnNodeDelete(node))
                        {
                            RefreshFileDisplayView();
                        }
                    }
                }
            }
            
            else if (e.Button == moveUpToolbarButton)
            {
                 TreeNode node;
                 node = fileDisplayTreeView.SelectedNode;
                 if(node != null)
                 {
                     // A first child cannot move up, so the file is not asked; for moving down,
                     // the last-child case is left to OnNodeMoveDown.
                     if(node.Index > 0)
                     {
                         if(activeFile.OnNodeMoveUp(node))
                         {
                             // The tag is kept so the moved object can be found in the rebuilt
                             // tree.
                             Object tag = node.Tag;
                             RefreshFileDisplayView();
                             ReselectEmbeddedTreeNode(fileDisplayTreeView, tag);
                         }
                     }
                 }
            }

            else if (e.Button == moveDownToolbarButton)
            {
                TreeNode node;
                node = fileDisplayTreeView.SelectedNode;
                if (node != null)
                {
                    if (activeFile.OnNodeMoveDown(node))
                    {
                        Object tag = node.Tag;
                        RefreshFileDisplayView();
                        ReselectEmbeddedTreeNode(fileDisplayTreeView, tag);
                    }
                }
            }
        }

        private void addNewChooserButton_Click(object sender, EventArgs e)
        {
            AddAssetChooserTab addTab = new AddAssetChooserTab();
            if (addTab.ShowDialog() == DialogResult.OK)
            {
                AddNewAssetChooserTab(addTab.NewTabName);
            }
        }

        private void removeChooserButton_Click(object sender, EventArgs e)
        {
            DeleteAssetChooserTab();
        }

        #endregion


        private void filesTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {

        }


        // edit menu
        // Puts the selected condition or action on the clipboard, as the bytes it serializes to.
        private unsafe void menuItemCopy_Click(object sender, EventArgs e)
        {
            TreeNode node = fileDisplayTreeView.SelectedNode;
            ManagedTriggerElement element = (node != null) ? node.Tag as ManagedTriggerElement : null;
            // A node whose tag is not a ManagedTriggerElement leaves the clipboard as it was.
            if (element != null)
            {
                int size;
                GAME.IOStream* stream = GAME.IOStream_OpenMemory(null, 0);
                element.Serialize(stream);
                // The stream's bytes and their count are taken out before the stream is closed,
                // and the ClipboardBridge holds them from then on.
                uint* data = GAME.IOStream_CopyData(stream, out size);
                GAME.IOStream_Close(stream);
                // Passing true asks that the data stay on the clipboard after this program exits.
                Clipboard.SetDataObject(new DataObject(new ClipboardBridge(data, size)), true);
            }
        }

        // Adds a copy of the clipboard's condition or action under the selected Conditions or
        // Actions node.
        private void menuItemPaste_Click(object sender, EventArgs e)
        {
            TreeNode node = fileDisplayTreeView.SelectedNode;
            ManagedQuestFile questFile = activeFile as ManagedQuestFile;
            IDataObject clipboard = Clipboard.GetDataObject();
            // GetData with the bridge type gives null when the clipboard holds something else, so
            // other clipboard contents are ignored.
            ClipboardBridge bridge = (clipboard != null) ? clipboard.GetData(typeof(ClipboardBridge)) as ClipboardBridge : null;
            if ((node != null) && (questFile != null) && (bridge != null))
            {
                // The file decides whether the selected node can take the pasted element; the tree
                // is rebuilt only when it does.
                if (questFile.OnNodePaste(node, bridge))
                {
                    RefreshFileDisplayView();
                }
            }
        }

        /// <summary>
        /// Copies first, then deletes the selected node without the confirmation the delete button
        /// asks for; for a node that is not a condition or action the copy does nothing, but the
        /// delete is still tried.
        /// </summary>
        private void menuItemCut_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.TreeNode node;
            menuItemCopy_Click(sender, e);
            node = fileDisplayTreeView.SelectedNode;
            if (node != null)
            {
                if (activeFile.OnNodeDelete(node))
                {
                    RefreshFileDisplayView();
                }
            }

        }


        private void statusBar2_PanelClick(object sender, StatusBarPanelClickEventArgs e)
        {
        
        }

        private void fileDisplayGroupBox_Enter(object sender, EventArgs e)
        {
        
        }
    }
}
