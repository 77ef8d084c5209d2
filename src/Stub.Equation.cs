// TEMPORARY compile placeholder: the helper that writes this part deletes this file.
using System;
using System.Windows.Forms;
namespace QuestEditor {
public partial class EquationEditorForm { void EquationEditorForm_Load(object s, EventArgs e){} void equationTextBox_KeyPress(object s, KeyPressEventArgs e){} void TestEquation(){} }
}

