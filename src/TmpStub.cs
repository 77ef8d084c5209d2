// TEMPORARY compile placeholders; each helper replaces its part and removes its lines here.
using System;
using System.Windows.Forms;
namespace QuestEditor {
public class TreeNodeFontFlexible : System.Windows.Forms.TreeNode { public TreeNodeFontFlexible(string t,int a,int b):base(t,a,b){} public int GetNumberEmphasisRanges()=>0; public ExtendedCharacterRange GetEmphasisRange(int i)=>null; }
public class ExtendedCharacterRange { public int First, Length, ColorCode; }
public partial class TreeViewFontFlexible { int HandleNotify(ref Message m)=>0; float MeasureTextWidth(System.Drawing.Graphics g, System.Drawing.Font f, float w, float h, string t)=>0; }
public partial class Form1 { void InitializeComponent(){} string GetGlobalRootDirectory()=>""; void LoadIniFile(){} void SaveIniFile(){} void RefreshFileDisplayView(){} void OpenQuestEditorFile(){} void PrintQuestWindow(){} void menuItemCopy_Click(object s, EventArgs e){} }
public class AddAssetChooserTab : Form { public string NewTabName=""; }
public partial class AssetChooserTab { void InitializeComponent(string b, Form1 p){} public void InitializeFileView(string m){} }
public class TokenEditorForm : Form { public string TokenFile; public string GetSelectedToken()=>null; }
public partial class DialogAuditionForm { void DialogAuditionForm_Load(object s, EventArgs e){} void SendMCIString(string s){} }
public partial class EquationEditorForm { void EquationEditorForm_Load(object s, EventArgs e){} void equationTextBox_KeyPress(object s, KeyPressEventArgs e){} void TestEquation(){} }
public partial class RemoveTokenForm { void removeTokenButton_Click(object s, EventArgs e){} void SearchDirectoryTree(){} IManagedEditorFile CreateQuestEditorFile(System.IO.FileInfo f)=>null; }
public unsafe partial class ManagedTokenList { public ManagedTokenList(System.IO.FileInfo f){} }
}
public unsafe partial class GAME { public partial struct TriggerTokenList { public int GetTokenCount()=>0; public sbyte* GetToken(int i)=>null; public void AddNewToken(sbyte* t){} public void RemoveToken(sbyte* t){} } }
internal partial class Module { public static string GetGlobalPostBuildDirectory()=>""; }
public partial class ClipboardBridge { public void GetObjectData(System.Runtime.Serialization.SerializationInfo i, System.Runtime.Serialization.StreamingContext c){} }
