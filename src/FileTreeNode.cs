namespace QuestEditor
{
  using System;
  using System.Windows.Forms;
  using System.IO;

  /// <summary>
  /// Works like TreeNode but has a prefab FileName element used
  /// for the full path of the file.
  /// </summary>
  public class FileTreeNode : TreeNode
  {
    private string fullFileName;

    /// <summary>
    /// Constructs the client's File information from its full path name.  Supports
    /// setting image indices for normal and selected icons.
    /// </summary>
    /// <param name="fullFileName">A string represnting the full path of the File.</param>
    /// <param name="imageIndex">An int representing the normal-state icon.</param>
    /// <param name="selectedImageIndex">An int representing the selected-state icon.</param>
    public FileTreeNode(string fullFileName, int imageIndex, int selectedImageIndex) : base(/*DEFAULT TEXT*/"", imageIndex, selectedImageIndex)
    {
      // The full path is kept apart from Text, because Text is cut down to the last segment.
      this.fullFileName = fullFileName;
      Text = fullFileName;
      // Only '/' is searched, so a path built with backslashes is shown whole as the label.
      int slashIndex = fullFileName.LastIndexOf('/');
      if (slashIndex != -1)
      {
        // For "maps/inn.qst" the slash sits at 4, so five characters are removed and the label
        // reads "inn.qst".
        Text = Text.Remove(0, slashIndex + 1);
      }
    }

    /// <summary>
    /// Property accessor for the full File path.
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
