// TEMPORARY compile placeholder: the helper that writes this part deletes this file.
using System;
using System.Windows.Forms;
namespace QuestEditor {
public class TokenEditorForm : Form { public string TokenFile; public string GetSelectedToken()=>null; }
public partial class RemoveTokenForm { void removeTokenButton_Click(object s, EventArgs e){} void SearchDirectoryTree(){} IManagedEditorFile CreateQuestEditorFile(System.IO.FileInfo f)=>null; }
public unsafe partial class ManagedTokenList { public ManagedTokenList(System.IO.FileInfo f){} }
}
public unsafe partial class GAME { public partial struct TriggerTokenList { public int GetTokenCount()=>0; public sbyte* GetToken(int i)=>null; public void AddNewToken(sbyte* t){} public void RemoveToken(sbyte* t){} } }
