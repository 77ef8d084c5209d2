// TEMPORARY compile placeholder: the helper that writes this part deletes this file.
using System;
using System.Windows.Forms;
namespace QuestEditor {
public class AddAssetChooserTab : Form { public string NewTabName=""; }
public partial class AssetChooserTab { void InitializeComponent(string b, Form1 p){} public void InitializeFileView(string m){} }
}

