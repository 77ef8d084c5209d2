/*
 * Fixed-size modal dialog that asks for a new tab name. OK and Cancel close it through their
 * DialogResult values, and Enter and Escape map to them. OK stays disabled until the name box
 * holds text, and NewTabName reads or presets that text.
 */
namespace QuestEditor {
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public class AddAssetChooserTab : System.Windows.Forms.Form
{
  private System.Windows.Forms.TextBox nameTextBox;
  private System.Windows.Forms.GroupBox nameGroupBox;
  private System.Windows.Forms.Button cancelButton;
  private System.Windows.Forms.Button okButton;
  private System.ComponentModel.Container components;

  public AddAssetChooserTab()
  {
    InitializeComponent();
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing) {
      if (components != null) {
        components.Dispose();
      }
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent() {
    this.nameTextBox = new TextBox();
    this.nameGroupBox = new GroupBox();
    this.cancelButton = new Button();
    this.okButton = new Button();
    this.nameGroupBox.SuspendLayout();
    this.SuspendLayout();

    this.nameTextBox.Location = new System.Drawing.Point(8, 16);
    this.nameTextBox.Name = "nameTextBox";
    this.nameTextBox.Size = new System.Drawing.Size(256, 20);
    this.nameTextBox.TabIndex = 0;
    this.nameTextBox.Text = "";
    this.nameTextBox.TextChanged += new EventHandler(nameTextBox_TextChanged);

    this.nameGroupBox.Controls.Add(this.nameTextBox);
    this.nameGroupBox.Controls.Add(this.cancelButton);
    this.nameGroupBox.Controls.Add(this.okButton);
    this.nameGroupBox.Location = new System.Drawing.Point(8, 8);
    this.nameGroupBox.Name = "nameGroupBox";
    this.nameGroupBox.Size = new System.Drawing.Size(272, 80);
    this.nameGroupBox.TabIndex = 1;
    this.nameGroupBox.TabStop = false;
    this.nameGroupBox.Text = "New Tab Name";

    this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.cancelButton.Location = new System.Drawing.Point(112, 48);
    this.cancelButton.Name = "cancelButton";
    this.cancelButton.TabIndex = 2;
    this.cancelButton.Text = "Cancel";

    this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
    this.okButton.Enabled = false;
    this.okButton.Location = new System.Drawing.Point(192, 48);
    this.okButton.Name = "okButton";
    this.okButton.TabIndex = 3;
    this.okButton.Text = "OK";

    this.AcceptButton = this.okButton;
    this.CancelButton = this.cancelButton;
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.ClientSize = new System.Drawing.Size(288, 96);
    this.Controls.Add(this.nameGroupBox);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "AddAssetChooserTab";
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "Add Asset Chooser Tab";
    this.nameGroupBox.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  public System.String NewTabName
  {
    get
    {
      return nameTextBox.Text;
    }
    set
    {
      // Setting a non-empty value raises TextChanged, so a preset name enables OK at once.
      nameTextBox.Text = value;
    }
  }

  /// <summary>
  /// Only length is checked, so a name of spaces alone also enables OK.
  /// </summary>
  private void nameTextBox_TextChanged(System.Object sender, System.EventArgs e)
  {
    // OK is enabled only once the tab has a name.
    this.okButton.Enabled = (this.nameTextBox.Text.Length > 0);
  }
}
}
