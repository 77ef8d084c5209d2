namespace QuestEditor
{
  using System;
  using System.Collections;
  using System.Text;
  using System.Windows.Forms;

  /// <summary>
  /// A run of a node's text drawn with emphasis: where it starts in the node's Text, how many
  /// characters it holds and the letter of its colour ('R' red, 'B' blue) as an int.
  /// </summary>
  public class ExtendedCharacterRange
  {
    public int First;
    public int Length;
    public int ColorCode;

    public ExtendedCharacterRange(int first, int length, int colorCode)
    {
      First = first;
      Length = length;
      ColorCode = colorCode;
    }
  }

  /// <summary>
  /// Works like TreeNode but reads emphasis markup in its text: each "{R...}" or "{B...}" is
  /// shown without its braces and letter, and recorded as a range that TreeViewFontFlexible
  /// paints in colour. "Give {R25} gold" reads "Give 25 gold" with one red range at 5, 2 long.
  /// </summary>
  public class TreeNodeFontFlexible : TreeNode
  {
    private ArrayList emphasisRanges = new ArrayList();

    public TreeNodeFontFlexible(string text, int imageIndex, int selectedImageIndex) : base("", imageIndex, selectedImageIndex)
    {
      StringBuilder plainText = new StringBuilder();
      int i = 0;
      while (i < text.Length)
      {
        // A brace with no colour letter after it, or with no closing brace, stays as it is.
        int close = -1;
        if (text[i] == '{' && i + 1 < text.Length && (text[i + 1] == 'R' || text[i + 1] == 'B'))
        {
          close = text.IndexOf('}', i + 2);
        }
        if (close != -1)
        {
          emphasisRanges.Add(new ExtendedCharacterRange(plainText.Length, close - i - 2, text[i + 1]));
          plainText.Append(text, i + 2, close - i - 2);
          i = close + 1;
        }
        else
        {
          plainText.Append(text[i]);
          ++i;
        }
      }
      Text = plainText.ToString();
    }

    public int GetNumberEmphasisRanges()
    {
      return emphasisRanges.Count;
    }

    public ExtendedCharacterRange GetEmphasisRange(int index)
    {
      return (ExtendedCharacterRange)emphasisRanges[index];
    }
  }
}
