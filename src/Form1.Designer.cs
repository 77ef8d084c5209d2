namespace QuestEditor
{
    partial class Form1
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemNew = new System.Windows.Forms.MenuItem();
            this.menuItemOpen = new System.Windows.Forms.MenuItem();
            this.menuItemClose = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.menuItemSaveAs = new System.Windows.Forms.MenuItem();
            this.menuSaveAll = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItemPrint = new System.Windows.Forms.MenuItem();
            this.menuItemSelectMod = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItemEditPulldown = new System.Windows.Forms.MenuItem();
            this.menuItemCut = new System.Windows.Forms.MenuItem();
            this.menuItemCopy = new System.Windows.Forms.MenuItem();
            this.menuItemPaste = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemAddQuestStep = new System.Windows.Forms.MenuItem();
            this.menuItemAddTrigger = new System.Windows.Forms.MenuItem();
            this.menuItemAddCondition = new System.Windows.Forms.MenuItem();
            this.menuItemAddAction = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.dialogAuditionMenuItem = new System.Windows.Forms.MenuItem();
            this.mainToolbar = new System.Windows.Forms.ToolBar();
            this.newQuestToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.openToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.closeToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.toolbarSplitter1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarSplitter1b = new System.Windows.Forms.ToolBarButton();
            this.printToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.toolbarSplitter2 = new System.Windows.Forms.ToolBarButton();
            this.toolbarSplitter2b = new System.Windows.Forms.ToolBarButton();
            this.newQuestStepToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.newTriggerToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.newConditionToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.newActionToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.toolbarSplitter3 = new System.Windows.Forms.ToolBarButton();
            this.toolbarSplitter3b = new System.Windows.Forms.ToolBarButton();
            this.deleteToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.moveUpToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.moveDownToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.toolbarSplitter4 = new System.Windows.Forms.ToolBarButton();
            this.toolbarSplitter4b = new System.Windows.Forms.ToolBarButton();
            this.tokenEditorToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.iconImageList = new System.Windows.Forms.ImageList(this.components);
            this.assetChooserImageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.addQuestStepMenuItem = new System.Windows.Forms.MenuItem();
            this.removeQuestStepMenuItem = new System.Windows.Forms.MenuItem();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.statusBar2 = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
            this.mainMajorPanel = new System.Windows.Forms.Panel();
            this.upperPanel = new System.Windows.Forms.Panel();
            this.fileDisplayGroupBox = new System.Windows.Forms.GroupBox();
            this.fileDisplayTreeView = new QuestEditor.TreeViewFontFlexible();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.filesGroupBox = new System.Windows.Forms.GroupBox();
            this.filesTreeView = new System.Windows.Forms.TreeView();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.lowerPanel = new System.Windows.Forms.Panel();
            this.assetChooserGroupBox = new System.Windows.Forms.GroupBox();
            this.assetChooserTabControl = new System.Windows.Forms.TabControl();
            this.addNewChooserButton = new System.Windows.Forms.Button();
            this.removeChooserButton = new System.Windows.Forms.Button();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.rightMajorPanel = new System.Windows.Forms.Panel();
            this.propertiesGroupBox = new System.Windows.Forms.GroupBox();
            this.questEdPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.commentGroupBox = new System.Windows.Forms.GroupBox();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.mainMajorPanel.SuspendLayout();
            this.upperPanel.SuspendLayout();
            this.fileDisplayGroupBox.SuspendLayout();
            this.filesGroupBox.SuspendLayout();
            this.lowerPanel.SuspendLayout();
            this.assetChooserGroupBox.SuspendLayout();
            this.rightMajorPanel.SuspendLayout();
            this.propertiesGroupBox.SuspendLayout();
            this.commentGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItemEditPulldown,
            this.menuItem2,
            this.menuItem3});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemNew,
            this.menuItemOpen,
            this.menuItemClose,
            this.menuItem4,
            this.menuItemSave,
            this.menuItemSaveAs,
            this.menuSaveAll,
            this.menuItem5,
            this.menuItemPrint,
            this.menuItemSelectMod,
            this.menuItem6,
            this.menuItemExit});
            this.menuItem1.Text = "&File";
            // 
            // menuItemNew
            // 
            this.menuItemNew.Index = 0;
            this.menuItemNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.menuItemNew.Text = "&New";
            this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
            // 
            // menuItemOpen
            // 
            this.menuItemOpen.Index = 1;
            this.menuItemOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.menuItemOpen.Text = "&Open...";
            this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Index = 2;
            this.menuItemClose.Text = "&Close";
            this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "-";
            // 
            // menuItemSave
            // 
            this.menuItemSave.Index = 4;
            this.menuItemSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.menuItemSave.Text = "&Save";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuItemSaveAs
            // 
            this.menuItemSaveAs.Index = 5;
            this.menuItemSaveAs.Text = "Save &As...";
            this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
            // 
            // menuSaveAll
            // 
            this.menuSaveAll.Index = 6;
            this.menuSaveAll.Text = "Save A&ll";
            this.menuSaveAll.Click += new System.EventHandler(this.menuSaveAll_Click);
            this.menuSaveAll.Select += new System.EventHandler(this.menuSaveAll_Select);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 7;
            this.menuItem5.Text = "-";
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Index = 8;
            this.menuItemPrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.menuItemPrint.Text = "&Print...";
            this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
            // 
            // menuItemSelectMod
            // 
            this.menuItemSelectMod.Index = 9;
            this.menuItemSelectMod.Text = "Select &Mod...";
            this.menuItemSelectMod.Click += new System.EventHandler(this.menuItemSelectMod_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 10;
            this.menuItem6.Text = "-";
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 11;
            this.menuItemExit.Text = "E&xit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemEditPulldown
            // 
            this.menuItemEditPulldown.Index = 1;
            this.menuItemEditPulldown.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemCut,
            this.menuItemCopy,
            this.menuItemPaste});
            this.menuItemEditPulldown.Text = "&Edit";
            // 
            // menuItemCut
            // 
            this.menuItemCut.Index = 0;
            this.menuItemCut.Text = "Cu&t";
            this.menuItemCut.Click += new System.EventHandler(this.menuItemCut_Click);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Index = 1;
            this.menuItemCopy.Text = "&Copy";
            this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // menuItemPaste
            // 
            this.menuItemPaste.Index = 2;
            this.menuItemPaste.Text = "&Paste";
            this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemAddQuestStep,
            this.menuItemAddTrigger,
            this.menuItemAddCondition,
            this.menuItemAddAction});
            this.menuItem2.Text = "&Quest";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItemAddQuestStep
            // 
            this.menuItemAddQuestStep.Index = 0;
            this.menuItemAddQuestStep.Text = "Add Quest &Step";
            this.menuItemAddQuestStep.Click += new System.EventHandler(this.menuItemAddQuestStep_Click);
            // 
            // menuItemAddTrigger
            // 
            this.menuItemAddTrigger.Index = 1;
            this.menuItemAddTrigger.Text = "Add &Trigger";
            this.menuItemAddTrigger.Click += new System.EventHandler(this.menuItemAddTrigger_Click);
            // 
            // menuItemAddCondition
            // 
            this.menuItemAddCondition.Index = 2;
            this.menuItemAddCondition.Text = "Add &Condition";
            this.menuItemAddCondition.Click += new System.EventHandler(this.menuItemAddCondition_Click);
            // 
            // menuItemAddAction
            // 
            this.menuItemAddAction.Index = 3;
            this.menuItemAddAction.Text = "Add &Action";
            this.menuItemAddAction.Click += new System.EventHandler(this.menuItemAddAction_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.dialogAuditionMenuItem});
            this.menuItem3.Text = "&Tools";
            // 
            // dialogAuditionMenuItem
            // 
            this.dialogAuditionMenuItem.Index = 0;
            this.dialogAuditionMenuItem.Text = "&Dialog Audition...";
            this.dialogAuditionMenuItem.Click += new System.EventHandler(this.dialogAuditionMenuItem_Click);
            // 
            // mainToolbar
            // 
            this.mainToolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.mainToolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.newQuestToolbarButton,
            this.openToolbarButton,
            this.closeToolbarButton,
            this.toolbarSplitter1,
            this.toolBarSplitter1b,
            this.printToolbarButton,
            this.toolbarSplitter2,
            this.toolbarSplitter2b,
            this.newQuestStepToolbarButton,
            this.newTriggerToolbarButton,
            this.newConditionToolbarButton,
            this.newActionToolbarButton,
            this.toolbarSplitter3,
            this.toolbarSplitter3b,
            this.deleteToolbarButton,
            this.moveUpToolbarButton,
            this.moveDownToolbarButton,
            this.toolbarSplitter4,
            this.toolbarSplitter4b,
            this.tokenEditorToolbarButton});
            this.mainToolbar.DropDownArrows = true;
            this.mainToolbar.ImageList = this.imageListToolbar;
            this.mainToolbar.Location = new System.Drawing.Point(0, 0);
            this.mainToolbar.Name = "mainToolbar";
            this.mainToolbar.ShowToolTips = true;
            this.mainToolbar.Size = new System.Drawing.Size(1016, 28);
            this.mainToolbar.TabIndex = 0;
            this.mainToolbar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.mainToolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.mainToolbar_ButtonClick);
            // 
            // newQuestToolbarButton
            // 
            this.newQuestToolbarButton.ImageIndex = 0;
            this.newQuestToolbarButton.Name = "newQuestToolbarButton";
            this.newQuestToolbarButton.Text = "New";
            this.newQuestToolbarButton.ToolTipText = "New Quest";
            // 
            // openToolbarButton
            // 
            this.openToolbarButton.ImageIndex = 1;
            this.openToolbarButton.Name = "openToolbarButton";
            this.openToolbarButton.Text = "Open";
            this.openToolbarButton.ToolTipText = "Open Quest File";
            // 
            // closeToolbarButton
            // 
            this.closeToolbarButton.ImageIndex = 2;
            this.closeToolbarButton.Name = "closeToolbarButton";
            this.closeToolbarButton.Text = "Close";
            this.closeToolbarButton.ToolTipText = "Close Quest File";
            // 
            // toolbarSplitter1
            // 
            this.toolbarSplitter1.Name = "toolbarSplitter1";
            this.toolbarSplitter1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarSplitter1b
            // 
            this.toolBarSplitter1b.Name = "toolBarSplitter1b";
            this.toolBarSplitter1b.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // printToolbarButton
            // 
            this.printToolbarButton.ImageIndex = 3;
            this.printToolbarButton.Name = "printToolbarButton";
            this.printToolbarButton.Text = "Print";
            this.printToolbarButton.ToolTipText = "Print Quest";
            // 
            // toolbarSplitter2
            // 
            this.toolbarSplitter2.Name = "toolbarSplitter2";
            this.toolbarSplitter2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolbarSplitter2b
            // 
            this.toolbarSplitter2b.Name = "toolbarSplitter2b";
            this.toolbarSplitter2b.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // newQuestStepToolbarButton
            // 
            this.newQuestStepToolbarButton.ImageIndex = 4;
            this.newQuestStepToolbarButton.Name = "newQuestStepToolbarButton";
            this.newQuestStepToolbarButton.Text = "Step";
            this.newQuestStepToolbarButton.ToolTipText = "Add Quest Step";
            // 
            // newTriggerToolbarButton
            // 
            this.newTriggerToolbarButton.ImageIndex = 5;
            this.newTriggerToolbarButton.Name = "newTriggerToolbarButton";
            this.newTriggerToolbarButton.Text = "Trigger";
            this.newTriggerToolbarButton.ToolTipText = "Add Trigger";
            // 
            // newConditionToolbarButton
            // 
            this.newConditionToolbarButton.ImageIndex = 6;
            this.newConditionToolbarButton.Name = "newConditionToolbarButton";
            this.newConditionToolbarButton.Text = "Condition";
            this.newConditionToolbarButton.ToolTipText = "Add Condition";
            // 
            // newActionToolbarButton
            // 
            this.newActionToolbarButton.ImageIndex = 7;
            this.newActionToolbarButton.Name = "newActionToolbarButton";
            this.newActionToolbarButton.Text = "Action";
            this.newActionToolbarButton.ToolTipText = "Add Action";
            // 
            // toolbarSplitter3
            // 
            this.toolbarSplitter3.Name = "toolbarSplitter3";
            this.toolbarSplitter3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolbarSplitter3b
            // 
            this.toolbarSplitter3b.Name = "toolbarSplitter3b";
            this.toolbarSplitter3b.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // deleteToolbarButton
            // 
            this.deleteToolbarButton.ImageIndex = 8;
            this.deleteToolbarButton.Name = "deleteToolbarButton";
            this.deleteToolbarButton.Text = "Delete";
            this.deleteToolbarButton.ToolTipText = "Delete";
            // 
            // moveUpToolbarButton
            // 
            this.moveUpToolbarButton.ImageIndex = 9;
            this.moveUpToolbarButton.Name = "moveUpToolbarButton";
            this.moveUpToolbarButton.Text = "Up";
            this.moveUpToolbarButton.ToolTipText = "Move Up";
            // 
            // moveDownToolbarButton
            // 
            this.moveDownToolbarButton.ImageIndex = 10;
            this.moveDownToolbarButton.Name = "moveDownToolbarButton";
            this.moveDownToolbarButton.Text = "Down";
            this.moveDownToolbarButton.ToolTipText = "Move Down";
            // 
            // toolbarSplitter4
            // 
            this.toolbarSplitter4.Name = "toolbarSplitter4";
            this.toolbarSplitter4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolbarSplitter4b
            // 
            this.toolbarSplitter4b.Name = "toolbarSplitter4b";
            this.toolbarSplitter4b.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tokenEditorToolbarButton
            // 
            this.tokenEditorToolbarButton.ImageIndex = 11;
            this.tokenEditorToolbarButton.Name = "tokenEditorToolbarButton";
            this.tokenEditorToolbarButton.Text = "Tokens";
            this.tokenEditorToolbarButton.ToolTipText = "Token Editor";
            // 
            // imageListToolbar
            // 
            this.imageListToolbar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListToolbar.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListToolbar.TransparentColor = System.Drawing.Color.Transparent;
            for (int i = 0; i < 12; ++i)
                this.imageListToolbar.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            for (int i = 0; i < 3; ++i)
                this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList3
            // 
            this.imageList3.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList3.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // iconImageList
            // 
            this.iconImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.iconImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
            for (int i = 0; i < 13; ++i)
                this.iconImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // assetChooserImageList
            // 
            this.assetChooserImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.assetChooserImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.assetChooserImageList.TransparentColor = System.Drawing.Color.Transparent;
            for (int i = 0; i < 3; ++i)
                this.assetChooserImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.addQuestStepMenuItem,
            this.removeQuestStepMenuItem});
            // 
            // addQuestStepMenuItem
            // 
            this.addQuestStepMenuItem.Index = 0;
            this.addQuestStepMenuItem.Text = "Add Quest Step";
            this.addQuestStepMenuItem.Click += new System.EventHandler(this.addQuestStepMenuItem_Click);
            // 
            // removeQuestStepMenuItem
            // 
            this.removeQuestStepMenuItem.Index = 1;
            this.removeQuestStepMenuItem.Text = "Remove Quest Step";
            this.removeQuestStepMenuItem.Click += new System.EventHandler(this.removeQuestStepMenuItem_Click);
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 0);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(0, 22);
            this.statusBar1.TabIndex = 0;
            this.statusBar1.Visible = false;
            // 
            // statusBar2
            // 
            this.statusBar2.Location = new System.Drawing.Point(0, 677);
            this.statusBar2.Name = "statusBar2";
            this.statusBar2.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1,
            this.statusBarPanel2});
            this.statusBar2.ShowPanels = true;
            this.statusBar2.Size = new System.Drawing.Size(1016, 22);
            this.statusBar2.TabIndex = 5;
            this.statusBar2.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBar2_PanelClick);
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel1.Name = "statusBarPanel1";
            this.statusBarPanel1.Text = "Ready";
            this.statusBarPanel1.Width = 816;
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Name = "statusBarPanel2";
            this.statusBarPanel2.Width = 200;
            // 
            // mainMajorPanel
            // 
            this.mainMajorPanel.Controls.Add(this.upperPanel);
            this.mainMajorPanel.Controls.Add(this.splitter4);
            this.mainMajorPanel.Controls.Add(this.lowerPanel);
            this.mainMajorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainMajorPanel.Location = new System.Drawing.Point(0, 28);
            this.mainMajorPanel.Name = "mainMajorPanel";
            this.mainMajorPanel.Size = new System.Drawing.Size(693, 649);
            this.mainMajorPanel.TabIndex = 1;
            // 
            // upperPanel
            // 
            this.upperPanel.Controls.Add(this.fileDisplayGroupBox);
            this.upperPanel.Controls.Add(this.splitter1);
            this.upperPanel.Controls.Add(this.filesGroupBox);
            this.upperPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upperPanel.Location = new System.Drawing.Point(0, 0);
            this.upperPanel.Name = "upperPanel";
            this.upperPanel.Size = new System.Drawing.Size(693, 446);
            this.upperPanel.TabIndex = 0;
            // 
            // fileDisplayGroupBox
            // 
            this.fileDisplayGroupBox.Controls.Add(this.fileDisplayTreeView);
            this.fileDisplayGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileDisplayGroupBox.Location = new System.Drawing.Point(203, 0);
            this.fileDisplayGroupBox.Name = "fileDisplayGroupBox";
            this.fileDisplayGroupBox.Size = new System.Drawing.Size(490, 446);
            this.fileDisplayGroupBox.TabIndex = 2;
            this.fileDisplayGroupBox.TabStop = false;
            this.fileDisplayGroupBox.Text = "Quest";
            this.fileDisplayGroupBox.Enter += new System.EventHandler(this.fileDisplayGroupBox_Enter);
            // 
            // fileDisplayTreeView
            // 
            this.fileDisplayTreeView.ContextMenu = this.contextMenu1;
            this.fileDisplayTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileDisplayTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.fileDisplayTreeView.HideSelection = false;
            this.fileDisplayTreeView.ImageIndex = 8;
            this.fileDisplayTreeView.ImageList = this.iconImageList;
            this.fileDisplayTreeView.Location = new System.Drawing.Point(3, 16);
            this.fileDisplayTreeView.Name = "fileDisplayTreeView";
            this.fileDisplayTreeView.SelectedImageIndex = 8;
            this.fileDisplayTreeView.Size = new System.Drawing.Size(484, 427);
            this.fileDisplayTreeView.TabIndex = 0;
            this.fileDisplayTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.fileDisplayTreeView_BeforeCollapse);
            this.fileDisplayTreeView.Click += new System.EventHandler(this.fileDisplayTreeView_Click);
            this.fileDisplayTreeView.DoubleClick += new System.EventHandler(this.fileDisplayTreeView_DoubleClick);
            this.fileDisplayTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fileDisplayTreeView_MouseDown);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 446);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // filesGroupBox
            // 
            this.filesGroupBox.Controls.Add(this.filesTreeView);
            this.filesGroupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.filesGroupBox.Location = new System.Drawing.Point(0, 0);
            this.filesGroupBox.Name = "filesGroupBox";
            this.filesGroupBox.Size = new System.Drawing.Size(200, 446);
            this.filesGroupBox.TabIndex = 0;
            this.filesGroupBox.TabStop = false;
            this.filesGroupBox.Text = "Files";
            // 
            // filesTreeView
            // 
            this.filesTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filesTreeView.HideSelection = false;
            this.filesTreeView.ImageIndex = 2;
            this.filesTreeView.ImageList = this.imageList1;
            this.filesTreeView.Location = new System.Drawing.Point(3, 16);
            this.filesTreeView.Name = "filesTreeView";
            this.filesTreeView.SelectedImageIndex = 2;
            this.filesTreeView.Size = new System.Drawing.Size(194, 427);
            this.filesTreeView.TabIndex = 0;
            this.filesTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.filesTreeView_BeforeExpand);
            this.filesTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.filesTreeView_AfterSelect);
            this.filesTreeView.Click += new System.EventHandler(this.filesTreeView_Click);
            this.filesTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.filesTreeView_MouseDown);
            // 
            // splitter4
            // 
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter4.Location = new System.Drawing.Point(0, 446);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(693, 3);
            this.splitter4.TabIndex = 1;
            this.splitter4.TabStop = false;
            // 
            // lowerPanel
            // 
            this.lowerPanel.Controls.Add(this.assetChooserGroupBox);
            this.lowerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lowerPanel.Location = new System.Drawing.Point(0, 449);
            this.lowerPanel.Name = "lowerPanel";
            this.lowerPanel.Size = new System.Drawing.Size(693, 200);
            this.lowerPanel.TabIndex = 2;
            // 
            // assetChooserGroupBox
            // 
            this.assetChooserGroupBox.Controls.Add(this.assetChooserTabControl);
            this.assetChooserGroupBox.Controls.Add(this.addNewChooserButton);
            this.assetChooserGroupBox.Controls.Add(this.removeChooserButton);
            this.assetChooserGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assetChooserGroupBox.Location = new System.Drawing.Point(0, 0);
            this.assetChooserGroupBox.Name = "assetChooserGroupBox";
            this.assetChooserGroupBox.Size = new System.Drawing.Size(693, 200);
            this.assetChooserGroupBox.TabIndex = 0;
            this.assetChooserGroupBox.TabStop = false;
            this.assetChooserGroupBox.Text = "Asset Chooser";
            // 
            // assetChooserTabControl
            // 
            this.assetChooserTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.assetChooserTabControl.Location = new System.Drawing.Point(8, 48);
            this.assetChooserTabControl.Name = "assetChooserTabControl";
            this.assetChooserTabControl.SelectedIndex = 0;
            this.assetChooserTabControl.Size = new System.Drawing.Size(677, 144);
            this.assetChooserTabControl.TabIndex = 2;
            // 
            // addNewChooserButton
            // 
            this.addNewChooserButton.Location = new System.Drawing.Point(8, 18);
            this.addNewChooserButton.Name = "addNewChooserButton";
            this.addNewChooserButton.Size = new System.Drawing.Size(88, 24);
            this.addNewChooserButton.TabIndex = 0;
            this.addNewChooserButton.Text = "Add Tab...";
            this.addNewChooserButton.Click += new System.EventHandler(this.addNewChooserButton_Click);
            // 
            // removeChooserButton
            // 
            this.removeChooserButton.Location = new System.Drawing.Point(104, 18);
            this.removeChooserButton.Name = "removeChooserButton";
            this.removeChooserButton.Size = new System.Drawing.Size(88, 24);
            this.removeChooserButton.TabIndex = 1;
            this.removeChooserButton.Text = "Remove Tab";
            this.removeChooserButton.Click += new System.EventHandler(this.removeChooserButton_Click);
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter3.Location = new System.Drawing.Point(693, 28);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 649);
            this.splitter3.TabIndex = 2;
            this.splitter3.TabStop = false;
            // 
            // rightMajorPanel
            // 
            this.rightMajorPanel.Controls.Add(this.propertiesGroupBox);
            this.rightMajorPanel.Controls.Add(this.splitter2);
            this.rightMajorPanel.Controls.Add(this.commentGroupBox);
            this.rightMajorPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightMajorPanel.Location = new System.Drawing.Point(696, 28);
            this.rightMajorPanel.Name = "rightMajorPanel";
            this.rightMajorPanel.Size = new System.Drawing.Size(320, 649);
            this.rightMajorPanel.TabIndex = 3;
            // 
            // propertiesGroupBox
            // 
            this.propertiesGroupBox.Controls.Add(this.questEdPropertyGrid);
            this.propertiesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesGroupBox.Location = new System.Drawing.Point(0, 0);
            this.propertiesGroupBox.Name = "propertiesGroupBox";
            this.propertiesGroupBox.Size = new System.Drawing.Size(320, 506);
            this.propertiesGroupBox.TabIndex = 0;
            this.propertiesGroupBox.TabStop = false;
            this.propertiesGroupBox.Text = "Properties";
            // 
            // questEdPropertyGrid
            // 
            this.questEdPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.questEdPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.questEdPropertyGrid.Location = new System.Drawing.Point(3, 16);
            this.questEdPropertyGrid.Name = "questEdPropertyGrid";
            this.questEdPropertyGrid.Size = new System.Drawing.Size(314, 487);
            this.questEdPropertyGrid.TabIndex = 0;
            this.questEdPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.questEdPropertyGrid_PropertyValueChanged);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 506);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(320, 3);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // commentGroupBox
            // 
            this.commentGroupBox.Controls.Add(this.commentTextBox);
            this.commentGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.commentGroupBox.Location = new System.Drawing.Point(0, 509);
            this.commentGroupBox.Name = "commentGroupBox";
            this.commentGroupBox.Size = new System.Drawing.Size(320, 140);
            this.commentGroupBox.TabIndex = 2;
            this.commentGroupBox.TabStop = false;
            this.commentGroupBox.Text = "Comments";
            // 
            // commentTextBox
            // 
            this.commentTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commentTextBox.Location = new System.Drawing.Point(3, 16);
            this.commentTextBox.Multiline = true;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.commentTextBox.Size = new System.Drawing.Size(314, 121);
            this.commentTextBox.TabIndex = 0;
            this.commentTextBox.Leave += new System.EventHandler(this.commentTextBox_Leave);
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1016, 699);
            this.Controls.Add(this.mainMajorPanel);
            this.Controls.Add(this.splitter3);
            this.Controls.Add(this.rightMajorPanel);
            this.Controls.Add(this.mainToolbar);
            this.Controls.Add(this.statusBar2);
            this.Controls.Add(this.statusBar1);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Quest Editor";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.mainMajorPanel.ResumeLayout(false);
            this.upperPanel.ResumeLayout(false);
            this.fileDisplayGroupBox.ResumeLayout(false);
            this.filesGroupBox.ResumeLayout(false);
            this.lowerPanel.ResumeLayout(false);
            this.assetChooserGroupBox.ResumeLayout(false);
            this.rightMajorPanel.ResumeLayout(false);
            this.propertiesGroupBox.ResumeLayout(false);
            this.commentGroupBox.ResumeLayout(false);
            this.commentGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
