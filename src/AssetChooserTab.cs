namespace QuestEditor
{
  using System;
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
    /// Assigned in InitializeComponent, if at all; not read in this file.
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
