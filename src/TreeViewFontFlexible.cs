/*
 * A TreeView that draws TreeNodeFontFlexible nodes itself. Native custom draw notifications are
 * routed by WndProc to HandleNotify, and owner draw goes through OnDrawNode. Both call
 * PaintTreeNode. PaintTreeNode splits the node text into plain runs and bold coloured runs using
 * the node's emphasis ranges, and adds a shortened "// comment" taken from the tag. It measures
 * the total width to size the background, then draws the runs from left to right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace QuestEditor
{
	public partial class TreeViewFontFlexible : TreeView
	{
		/// <summary>
		/// These structs mirror the native notification headers read with Marshal.PtrToStructure,
		/// so their field order and types must stay as they are.
		/// </summary>
		private struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		private struct NMHDR
		{
			public IntPtr hwndFrom;
			public IntPtr idFrom;
			public IntPtr code;
		}

		private struct NMCUSTOMDRAW
		{
			public NMHDR hdr;
			public int dwDrawStage;
			public IntPtr hdc;
			public RECT rc;
			public IntPtr dwItemSpec;
			public int uItemState;
			public IntPtr lItemlParam;
		}

		/// <summary>
		/// One run of text together with the brush and font it is drawn with.
		/// </summary>
		private struct CharacterRangeFormat
		{
			public string text;
			public Brush foregroundBrush;
			public Font font;
			public bool isBold;
		}

		private struct NMTVCUSTOMDRAW
		{
			public NMCUSTOMDRAW nmcd;
			public int clrText;
			public int clrTextBk;
			public int iLevel;
		}

		protected override void WndProc(ref Message m)
		{
			// This message, when its WParam is this control's handle, is answered by HandleNotify
			// and not passed to the base. The other message with this handle is swallowed.
			if (m.Msg == 0x204E)
			{
				if (m.WParam == Handle)
				{
					m.Result = new IntPtr (HandleNotify(ref m));
					return;
				}
			}
			else if (m.Msg == 0x20A3)
			{
				if (m.WParam == Handle) return;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Custom draw of the tree control: at prepaint it asks for a notification per item, and
		/// at item prepaint paints a TreeNodeFontFlexible with PaintTreeNode and skips the default
		/// drawing. Every other notification and node gets the default drawing.
		/// </summary>
		private int HandleNotify(ref Message m)
		{
			const int NM_CUSTOMDRAW = -12;
			const int CDDS_PREPAINT = 0x1;
			const int CDDS_ITEMPREPAINT = 0x10001;
			const int CDRF_DODEFAULT = 0x0;
			const int CDRF_SKIPDEFAULT = 0x4;
			const int CDRF_NOTIFYITEMDRAW = 0x20;

			NMHDR header = (NMHDR)Marshal.PtrToStructure(m.LParam, typeof(NMHDR));
			// code is a 32-bit value; on a 64-bit process the upper half is padding.
			if (unchecked((int)header.code.ToInt64()) != NM_CUSTOMDRAW) return CDRF_DODEFAULT;

			// The full custom draw struct is read only after the header confirms a custom draw
			// notification.
			NMTVCUSTOMDRAW customDraw = (NMTVCUSTOMDRAW)Marshal.PtrToStructure(m.LParam, typeof(NMTVCUSTOMDRAW));
			if (customDraw.nmcd.dwDrawStage == CDDS_PREPAINT) return CDRF_NOTIFYITEMDRAW;
			if (customDraw.nmcd.dwDrawStage == CDDS_ITEMPREPAINT)
			{
				// dwItemSpec holds the item handle, and FromHandle maps it back to the managed
				// node. Nodes of any other type fall through to default drawing.
				TreeNodeFontFlexible node = TreeNode.FromHandle(this, customDraw.nmcd.dwItemSpec) as TreeNodeFontFlexible;
				if (node != null)
				{
					float yOffset = 0;
					// The Graphics wraps the control's device context and is disposed right after
					// painting.
					using (Graphics graphics = Graphics.FromHdc(customDraw.nmcd.hdc))
					{
						PaintTreeNode(node, graphics, ref yOffset, true);
					}
					return CDRF_SKIPDEFAULT;
				}
			}
			return CDRF_DODEFAULT;
		}

		/// <summary>
		/// Where the tree control sends no custom draw notifications (Mono draws the tree itself),
		/// the owner-drawn text of a TreeNodeFontFlexible is painted with PaintTreeNode as well.
		/// </summary>
		protected override void OnDrawNode(DrawTreeNodeEventArgs e)
		{
			TreeNodeFontFlexible node = e.Node as TreeNodeFontFlexible;
			if (node != null)
			{
				float yOffset = 0;
				PaintTreeNode(node, e.Graphics, ref yOffset, true);
			}
			else
			{
				e.DrawDefault = true;
			}
			// The base handler still runs after the node is painted or marked for default drawing.
			base.OnDrawNode(e);
		}

		/// <summary>
		/// The width of the text as laid out in a box of the given size.
		/// </summary>
		private float MeasureTextWidth (Graphics graphics, Font font, float width, float height, string text)
		{
			// MeasureTrailingSpaces makes trailing spaces count, so runs that end in a space line
			// up.
			StringFormat format = new StringFormat(StringFormatFlags.MeasureTrailingSpaces);
			format.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, text.Length) });
			Region[] regions = graphics.MeasureCharacterRanges(text, font, new RectangleF(0, 0, width, height), format);
			float textWidth = regions[0].GetBounds(graphics).Width;
			regions[0].Dispose();
			format.Dispose();
			return textWidth;
		}

		/// <summary>
		/// Draws one node at its bounds, shifted down by yOffset. bg chooses whether the background
		/// and selection outline are drawn first.
		/// </summary>
		public void PaintTreeNode (TreeNodeFontFlexible node, Graphics graphics, ref float yOffset, bool bg)
		{
			int numChars = 0;
			int totalTextWidth = 0;
			CharacterRangeFormat[] characterRangeFormats = null;
			CharacterRangeFormat commentCharBuf = new CharacterRangeFormat();
			float x = node.Bounds.X + 1;
			float y = node.Bounds.Y + 1 + yOffset;
			bool isHighlighted = false;
			if (this.SelectedNode == node) isHighlighted = true;

			Font fontRegular = this.Font;
			Font fontBold = new Font (fontRegular, FontStyle.Bold);
			float w = node.Bounds.Width - 2;
			float h = node.Bounds.Height - 2;

			Brush brushRed = new SolidBrush (Color.DarkRed);
			Brush brushYellow = new SolidBrush (Color.DarkOrange);
			Brush brushBlue = new SolidBrush (Color.RoyalBlue);

			bool useColoredCounts = node.GetNumberEmphasisRanges() > 0;
			if (useColoredCounts)
			{
				// Each range can produce a plain run before it and its emphasised run, plus one
				// trailing run: 2n+1 slots. Example: "Kill 3 wolves" with one range at First 5,
				// Length 1 gives "Kill ", a bold "3" and " wolves", which is 3 runs.
				characterRangeFormats = new CharacterRangeFormat [node.GetNumberEmphasisRanges() * 2 + 1];
				characterRangeFormats.Initialize();
				int numColoredCounts = node.GetNumberEmphasisRanges();
				int charLeave = 0;
				for (int i = 0; i < numColoredCounts; ++i)
				{
					ExtendedCharacterRange colorCount = node.GetEmphasisRange(i);
					// Ranges must be in ascending order and must not overlap. Otherwise First −
					// charLeave is negative and Substring throws.
					string newText = node.Text.Substring(charLeave, (colorCount.First - charLeave));
					if (newText.Length != 0)
					{
						characterRangeFormats [numChars].text = newText;
						Brush foreBrush = null;
						if (isHighlighted) foreBrush = SystemBrushes.HighlightText;
						else foreBrush = SystemBrushes.WindowText;
						characterRangeFormats [numChars].foregroundBrush = foreBrush;
						characterRangeFormats [numChars].font = fontRegular;
						characterRangeFormats [numChars].isBold = false;
						++numChars;
					}
					string count = node.Text.Substring(colorCount.First, colorCount.Length);
					if (count.Length != 0)
					{
						int colorCode = colorCount.ColorCode;
						Brush brush;
						// Code 82 gives the red brush; 66 and every other code give blue.
						switch (colorCode)
						{
							case 66:
								brush = brushBlue;
								break;
							case 82:
								brush = brushRed;
								break;
							default:
								brush = brushBlue;
								break;
						}
						characterRangeFormats [numChars].text = count;
						Brush foreBrush = null;
						// A highlighted node uses the highlight text colour for every run, so the
						// selection colours take precedence over emphasis colours.
						if (isHighlighted) foreBrush = SystemBrushes.HighlightText;
						else foreBrush = brush;
						characterRangeFormats [numChars].foregroundBrush = foreBrush;
						characterRangeFormats [numChars].font = fontBold;
						characterRangeFormats [numChars].isBold = true;
						++numChars;
					}
					// The next plain run starts right after this range.
					charLeave = colorCount.Length + colorCount.First;
				}
				if (charLeave < node.Text.Length)
				{
					characterRangeFormats [numChars].text = node.Text.Substring(charLeave, node.Text.Length - charLeave);
					Brush foreBrush = null;
					if (isHighlighted) foreBrush = SystemBrushes.HighlightText;
					else foreBrush = SystemBrushes.WindowText;
					characterRangeFormats [numChars].foregroundBrush = foreBrush;
					characterRangeFormats [numChars].font = fontRegular;
					characterRangeFormats [numChars].isBold = false;
					++numChars;
				}

				IManagedComment comment = node.Tag as IManagedComment;
				if (comment != null)
				{
					commentCharBuf = GenerateCommentText (comment.GetComments(), fontRegular, brushYellow, isHighlighted);
				}

				for (int i = 0; i < numChars; ++i)
				{
					totalTextWidth += (int)MeasureCorrectedTextWidth (graphics, characterRangeFormats[i].font, w, h, characterRangeFormats[i].text);
				}
				if (commentCharBuf.text != null && commentCharBuf.text.Length != 0)
				{
					totalTextWidth += (int)MeasureCorrectedTextWidth (graphics, commentCharBuf.font, w, h, commentCharBuf.text);
				}
			}
			else
			{
				IManagedComment comment = node.Tag as IManagedComment;
				if (comment != null)
				{
					commentCharBuf = GenerateCommentText (comment.GetComments(), fontRegular, brushYellow, isHighlighted);
				}

				// Without ranges, the node's own bounds width stands in for the text width.
				totalTextWidth = node.Bounds.Width;
				if (commentCharBuf.text != null && commentCharBuf.text.Length != 0)
				{
					totalTextWidth += (int)MeasureCorrectedTextWidth (graphics, commentCharBuf.font, w, h, commentCharBuf.text);
				}
			}

			// Padding so the filled background reaches a little past the last character.
			totalTextWidth += 6;

			Brush fillBrush = null;
			if (isHighlighted) fillBrush = SystemBrushes.Highlight;
			else fillBrush = SystemBrushes.Window;

			if (bg)
			{
				// The background is filled only as wide as the measured text, not to the edge of
				// the control.
				graphics.FillRectangle (fillBrush, node.Bounds.X, node.Bounds.Y, totalTextWidth, node.Bounds.Height);
				if (this.SelectedNode == node)
				{
					Pen dashedSquarePen = new Pen (Color.Gray, 1.0f);
					dashedSquarePen.DashStyle = DashStyle.Dash;
					graphics.DrawRectangle (dashedSquarePen, node.Bounds.X, node.Bounds.Y, totalTextWidth - 1, node.Bounds.Height - 1);
					dashedSquarePen.Dispose();
				}
			}

			if (useColoredCounts)
			{
				for (int i = 0; i < numChars; ++i)
				{
					// Each run moves x by its measured width, so the runs sit end to end.
					x += PaintText (graphics, characterRangeFormats[i].text, characterRangeFormats[i].font, characterRangeFormats[i].foregroundBrush, x, y, w, h);
				}
			}
			else
			{
				Brush foreBrush = null;
				if (isHighlighted) foreBrush = SystemBrushes.HighlightText;
				else foreBrush = SystemBrushes.WindowText;
				x += PaintText (graphics, node.Text, fontRegular, foreBrush, x, y, w, h);
			}

			if (commentCharBuf.text != null && commentCharBuf.text.Length != 0)
			{
				// The comment is drawn 4 pixels after the end of the node text.
				PaintText (graphics, commentCharBuf.text, commentCharBuf.font, commentCharBuf.foregroundBrush, x + 4, y, w, h);
			}

			// fontRegular is the control's own Font, so only objects created here are disposed.
			fontBold.Dispose();
			brushRed.Dispose();
			brushYellow.Dispose();
			brushBlue.Dispose();
		}

		/// <summary>
		/// Measures the text doubled and the text once, and returns the difference. This removes
		/// any extra width a single measurement adds once per string and leaves the advance of one
		/// copy. Example: if "ab" measures 20 and "abab" measures 36, the result is 16. Empty text
		/// gives 0.
		/// </summary>
		private float MeasureCorrectedTextWidth (Graphics graphics, Font font, float width, float height, string text)
		{
			float correctedWidth = 0;
			if (text.Length != 0)
			{
				float width1 = MeasureTextWidth (graphics, font, width, height, text);
				string combinedTextTwoStrings = text + text;
				float width2 = MeasureTextWidth (graphics, font, width * 2, height, combinedTextTwoStrings);

				correctedWidth = width2 - width1;
			}
			return correctedWidth;
		}

		/// <summary>
		/// Returns the run's advance width so the caller can place the next run.
		/// </summary>
		private float PaintText (Graphics graphics, string text, Font font, Brush brush, float x, float y, float width, float height)
		{
			graphics.DrawString (text, font, brush, x, y);
			return MeasureCorrectedTextWidth (graphics, font, width, height, text);
		}

		private CharacterRangeFormat GenerateCommentText (string comments, Font font, Brush brush, bool isHighlighted)
		{
			CharacterRangeFormat result = new CharacterRangeFormat();
			if (comments.Length != 0)
			{
				// A comment of 65 characters or more keeps its first 64 characters plus "...".
				// Example: a 70-character comment becomes "// " + 64 characters + "...", which is
				// 70 characters. An empty comment leaves text null, and callers check for that.
				result.text = "// " + ((comments.Length >= 65) ? (comments.Substring(0,64) + "...") : comments);

				Brush foreBrush = null;
				if (isHighlighted) foreBrush = SystemBrushes.HighlightText;
				else foreBrush = brush;
				result.foregroundBrush = foreBrush;
				result.font = font;
				result.isBold = false;
			}

			return result;
		}


	}

}
