/*
 * A dialog for entering a new token while showing the tokens already stored in a file. On load it
 * reads every token from a ManagedTokenList built from the TokenFile path, then copies each one
 * into an array and the sorted list box. Each key release filters the list box against the typed
 * text, and OK is enabled only for non-empty text that matches no existing token exactly.
 * TokenFile must be set before the form loads.
 */
namespace QuestEditor {
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public class AddTokenForm : System.Windows.Forms.Form
{
  private System.Windows.Forms.TextBox tokenTextBox;
  private System.Windows.Forms.GroupBox tokenGroupBox;
  private System.Windows.Forms.Button cancelButton;
  private System.Windows.Forms.Button okButton;
  private System.Windows.Forms.GroupBox listGroupBox;
  /// <summary>
  /// This is the full, unfiltered copy of the tokens, so each filter pass can rebuild the list box
  /// from it; globalTokenCount is its length.
  /// </summary>
  private System.Array globalTokenList;
  private System.Windows.Forms.ListBox tokenListBox;
  private int globalTokenCount;
  private QuestEditor.ManagedTokenList tokenList;
  private System.String tokenFile;
  private System.ComponentModel.Container components;

  public AddTokenForm()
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
    this.tokenTextBox = new TextBox();
    this.tokenGroupBox = new GroupBox();
    this.cancelButton = new Button();
    this.okButton = new Button();
    this.tokenListBox = new ListBox();
    this.listGroupBox = new GroupBox();
    this.tokenGroupBox.SuspendLayout();
    this.listGroupBox.SuspendLayout();
    this.SuspendLayout();

    this.tokenTextBox.Location = new System.Drawing.Point(8, 16);
    this.tokenTextBox.Name = "tokenTextBox";
    this.tokenTextBox.Size = new System.Drawing.Size(368, 20);
    this.tokenTextBox.TabIndex = 0;
    this.tokenTextBox.Text = "";
    this.tokenTextBox.KeyUp += new KeyEventHandler(tokenTextBox_KeyUp);

    this.tokenGroupBox.Controls.Add(this.tokenTextBox);
    this.tokenGroupBox.Controls.Add(this.cancelButton);
    this.tokenGroupBox.Controls.Add(this.okButton);
    this.tokenGroupBox.Location = new System.Drawing.Point(8, 8);
    this.tokenGroupBox.Name = "tokenGroupBox";
    this.tokenGroupBox.Size = new System.Drawing.Size(384, 80);
    this.tokenGroupBox.TabIndex = 1;
    this.tokenGroupBox.TabStop = false;
    this.tokenGroupBox.Text = "New Token";

    this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.cancelButton.Location = new System.Drawing.Point(224, 48);
    this.cancelButton.Name = "cancelButton";
    this.cancelButton.TabIndex = 2;
    this.cancelButton.Text = "Cancel";

    this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
    this.okButton.Location = new System.Drawing.Point(304, 48);
    this.okButton.Name = "okButton";
    this.okButton.TabIndex = 3;
    this.okButton.Text = "OK";

    this.tokenListBox.Dock = DockStyle.Fill;
    this.tokenListBox.Enabled = false;
    this.tokenListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
    this.tokenListBox.Location = new System.Drawing.Point(3, 16);
    this.tokenListBox.Name = "tokenListBox";
    this.tokenListBox.Size = new System.Drawing.Size(378, 199);
    this.tokenListBox.Sorted = true;
    this.tokenListBox.TabIndex = 4;

    this.listGroupBox.Controls.Add(this.tokenListBox);
    this.listGroupBox.Location = new System.Drawing.Point(8, 96);
    this.listGroupBox.Name = "listGroupBox";
    this.listGroupBox.Size = new System.Drawing.Size(384, 224);
    this.listGroupBox.TabIndex = 5;
    this.listGroupBox.TabStop = false;
    this.listGroupBox.Text = "Existing Tokens";

    this.AcceptButton = this.okButton;
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.ClientSize = new System.Drawing.Size(402, 328);
    this.Controls.Add(this.listGroupBox);
    this.Controls.Add(this.tokenGroupBox);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.Name = "AddTokenForm";
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "Add New Token";
    this.Load += new System.EventHandler(AddTokenForm_Load);
    this.tokenGroupBox.ResumeLayout(false);
    this.listGroupBox.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  public void LoadTokens()
  {
    this.globalTokenCount = tokenList.GetTokenCount();
    this.globalTokenList = Array.CreateInstance(typeof(string), this.globalTokenCount);
    for (int i = 0; i < this.globalTokenCount; i++) {
      this.globalTokenList.SetValue(tokenList.GetToken(i), i);
      this.tokenListBox.Items.Add(tokenList.GetToken(i));
    }
  }

  /// <summary>
  /// For example, with tokens "key", "keyRed" and "door", the text "key" leaves key and keyRed in
  /// the list and returns true. Null or empty tokens never match. temp_list is sized to the full
  /// count because the number of matches cannot exceed it.
  /// </summary>
  public bool FilterListBox(String currentString)
  {
    int found_index = 0;
    string[] temp_list = new string[this.globalTokenCount];
    bool exact_match = false;
    for (int i = 0; i < this.globalTokenCount; i++) {
      string curr = globalTokenList.GetValue(i) as string;
      if (((curr != null) && (curr.Length > 0)) && curr.Equals(currentString)) {
	exact_match = true;
      }
      if (((curr != null) && (curr.Length > 0)) && curr.StartsWith(currentString)) {
	temp_list[found_index] = curr;
	found_index++;
      }
    }
    this.tokenListBox.Items.Clear();
    if (found_index > 0) {
      for (int j = 0; j < found_index; j++) {
	this.tokenListBox.Items.Add(temp_list[j]);
      }
    }
    return exact_match;
  }

  public System.String NewToken
  {
    get
    {
      return tokenTextBox.Text;
    }
    set
    {
      tokenTextBox.Text = value;
    }
  }

  public System.String TokenFile
  {
    get
    {
      return tokenFile;
    }
    set
    {
      tokenFile = value;
    }
  }

  private void AddTokenForm_Load(object sender, System.EventArgs e)
  {
    this.okButton.Enabled = false;
    this.tokenTextBox.Focus();
    this.okButton.Focus();
    // FileInfo throws on a null path, so TokenFile has to be set first.
    this.tokenList = new ManagedTokenList(new System.IO.FileInfo(this.tokenFile));
    this.LoadTokens();
  }

  private void tokenTextBox_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
  {
    bool exactMatch = this.FilterListBox(this.tokenTextBox.Text);
    // Empty text, or text equal to an existing token, disables OK.
    if ((this.tokenTextBox.Text.Length > 0) && (!exactMatch)) {
      this.okButton.Enabled = true;
    } else {
      this.okButton.Enabled = false;
    }
  }
}
}
