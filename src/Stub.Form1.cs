// TEMPORARY compile placeholder: the helper that writes this part deletes this file.
using System;
using System.Windows.Forms;
namespace QuestEditor {
public class TreeNodeFontFlexible : System.Windows.Forms.TreeNode { public TreeNodeFontFlexible(string t,int a,int b):base(t,a,b){} public int GetNumberEmphasisRanges()=>0; public ExtendedCharacterRange GetEmphasisRange(int i)=>null; }
public class ExtendedCharacterRange { public int First, Length, ColorCode; }
public partial class TreeViewFontFlexible { int HandleNotify(ref Message m)=>0; float MeasureTextWidth(System.Drawing.Graphics g, System.Drawing.Font f, float w, float h, string t)=>0; }
public partial class Form1 { void InitializeComponent(){} string GetGlobalRootDirectory()=>""; void LoadIniFile(){} void SaveIniFile(){} void RefreshFileDisplayView(){} }
}
