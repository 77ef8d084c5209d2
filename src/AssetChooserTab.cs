namespace QuestEditor
{
  using System;
  using System.Collections;
  using System.Windows.Forms;
  using System.IO;

  /// <summary>
  /// Represents a standard GUI for browsing through specific file types that are associated
  /// with a given managed system.  Use client AssetChooserTab objects as components of
  /// asset-chooser modules.  The AssetChooserTab will be assigned a base directory to browse
  /// through, a filter will be applied based on the type of file we're looking for, and
  /// the client object is responsible for dynamically generating a tool-tip to browse through
  /// a specialized filename space.
  /// </summary>
  public partial class AssetChooserTab : TabPage
  {
    #region Version One Code

    private TreeView directoryTreeView;

    /// <summary>
    /// The game folder, assigned in InitializeComponent; InitializeFileView browses under it.
    /// </summary>
    DirectoryInfo rootDirectory;

    /// <summary>
    /// Initializes the client's form controls.
    /// </summary>
    public AssetChooserTab(string baseDirectory, Form1 parent)
    {
      InitializeComponent(baseDirectory, parent);
    }

    /// <summary>
    /// Makes the tree view that fills the tab, with the parent's asset images, and shows the
    /// game folder's Database in it.
    /// </summary>
    private void InitializeComponent(string baseDirectory, Form1 parent)
    {
      this.directoryTreeView = new TreeView();
      this.SuspendLayout();

      this.directoryTreeView.Dock = DockStyle.Fill;
      this.directoryTreeView.HideSelection = false;
      this.directoryTreeView.ImageList = parent.GetAssetChooserImageList();
      this.directoryTreeView.Name = "directoryTreeView";
      this.directoryTreeView.TabIndex = 0;
      this.directoryTreeView.BeforeExpand += new TreeViewCancelEventHandler(this.directoryTreeView_BeforeExpand);

      this.Controls.Add(this.directoryTreeView);
      this.ResumeLayout(false);

      this.rootDirectory = new DirectoryInfo(baseDirectory);
      InitializeFileView(/*NO MOD*/"");
    }

    /// <summary>
    /// Fills the tree with the folders and files under the game folder's Database, or under the
    /// mod's folder in CustomMaps when a mod is named. Every node holds its path relative to that
    /// folder, '/'-separated. A missing folder leaves the tree empty.
    /// </summary>
    public void InitializeFileView(string modName)
    {
      string folder;
      if ((modName != null) && (modName.Length > 0))
      {
        folder = Path.Combine(Path.Combine(rootDirectory.FullName, "CustomMaps"), modName);
      }
      else
      {
        folder = Path.Combine(rootDirectory.FullName, "Database");
      }

      directoryTreeView.BeginUpdate();
      directoryTreeView.Nodes.Clear();
      try
      {
        string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
        for (int i = 0; i < files.Length; ++i)
        {
          files[i] = files[i].Substring(folder.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
        }
        Array.Sort(files, StringComparer.OrdinalIgnoreCase);

        // As Module.AddFilesToTree: every folder first, so each file finds its folder's node.
        TreeNode root = new TreeNode();
        Hashtable dirCache = new Hashtable();
        foreach (string file in files)
        {
          Module.AddPathToTree(file, root, dirCache);
        }
        foreach (string file in files)
        {
          Module.AddFileToTree(file, root, dirCache);
        }
        TreeNode[] nodes = new TreeNode[root.Nodes.Count];
        root.Nodes.CopyTo(nodes, 0);
        root.Nodes.Clear();
        directoryTreeView.Nodes.AddRange(nodes);
      }
      catch (DirectoryNotFoundException)
      {
      }
      directoryTreeView.EndUpdate();
    }

    /// <summary>
    /// Chooses only selected objects that are FileTreeNodes.
    /// </summary>
    public string GetSelectedAssetFile()
    {
      // An empty string, not null, means nothing usable is selected, so callers test for "" only.
      if (directoryTreeView.SelectedNode != null)
      {
        // Directory nodes fail this cast and fall through to the empty result.
        FileTreeNode fileNode = directoryTreeView.SelectedNode as FileTreeNode;
        if (fileNode != null)
        {
          return fileNode.FileName;
        }
        else
        {
          //DISCARD ANY DIRECTORY PATHS THAT WERE SELECTED
          return /*DEFAULT TEXT*/"";
        }
      }
      else
      {
        return /*DEFAULT TEXT*/"";
      }
    }

    /// <summary>
    /// Returns the internal tree view element of the form.
    /// </summary>
    public TreeView GetDirectoryTreeView()
    {
      return directoryTreeView;
    }

    #region EVENT_HANDLERS

    /// <summary>
    /// Left empty, so expanding a node adds no children here.
    /// </summary>
    private void directoryTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
    }

    #endregion

    #endregion
  }
}
