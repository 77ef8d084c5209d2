// TEMPORARY compile placeholder: the helper that writes this part deletes this file.
using System;
using System.Windows.Forms;
namespace QuestEditor {
public class TokenEditorForm : Form { public string TokenFile; public string GetSelectedToken()=>null; }
public partial class RemoveTokenForm { void removeTokenButton_Click(object s, EventArgs e){} void SearchDirectoryTree(){} IManagedEditorFile CreateQuestEditorFile(System.IO.FileInfo f)=>null; }
}
