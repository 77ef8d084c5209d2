// TEMPORARY compile placeholder: the helper that writes this part deletes this file.
using System;
using System.Windows.Forms;
namespace QuestEditor {
public partial class DialogAuditionForm { void DialogAuditionForm_Load(object s, EventArgs e){} void SendMCIString(string s){} }
}

