// TEMPORARY compile placeholder: the helper that writes this part deletes this file.
using System;
using System.Windows.Forms;
namespace QuestEditor {
public partial class Form1 { void OpenQuestEditorFile(){} void PrintQuestWindow(){} void menuItemCopy_Click(object s, EventArgs e){} void menuItemPaste_Click(object s, EventArgs e){} }
}
public partial class ClipboardBridge { public void GetObjectData(System.Runtime.Serialization.SerializationInfo i, System.Runtime.Serialization.StreamingContext c){} }
