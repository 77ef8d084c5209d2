namespace QuestEditor
{
  using System;
  using System.Windows.Forms;

  /// <summary>
  /// Works like TreeNode but has a prefab FileName element used
  /// for the full path of the directory.
  /// </summary>
  public class DirectoryTreeNode : TreeNode
  {
    private string fullFileName;

    /// <summary>
    /// Constructs the client's directory information from its full path name.  Supports
    /// setting image indices for normal and selected icons.
    /// </summary>
    /// <param name="fullDirectoryPath">A string represnting the full path of the directory.</param>
    /// <param name="imageIndex">An int representing the normal-state icon.</param>
    /// <param name="selectedImageIndex">An int representing the selected-state icon.</param>
    public DirectoryTreeNode(string fullDirectoryPath, int imageIndex, int selectedImageIndex) : base(/*DEFAULT TEXT*/"", imageIndex, selectedImageIndex)
    {
      this.fullFileName = fullDirectoryPath;
      Text = fullFileName;
      // Only a forward slash is treated as a separator, so "quests/town" shows "town" while a
      // backslash path keeps its full text.
      int slashIndex = fullFileName.LastIndexOf('/');
      if (slashIndex != -1)
      {
        // Keeps the text after the last slash; a path ending in '/' leaves an empty label.
        Text = Text.Remove(0, slashIndex + 1);
      }
      // The node starts collapsed so its children stay hidden until the user expands it.
      this.Collapse();
    }

    /// <summary>
    /// Property accessor for the full directory path.
    /// </summary>
    public string FileName
    {
      get
      {
        return fullFileName;
      }
    }
  }
}
