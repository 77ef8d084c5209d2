/*
 * Shows a fixed-size modal dialog that lists strings supplied by the caller. The OK and Cancel
 * buttons close it through their DialogResult values. Callers fill the list with AddItemToList
 * before showing it, then read back the chosen entry's index or text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuestEditor
{
    public class ModSelectForm : Form
    {
        private System.Windows.Forms.ListBox modListBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private string selectedItem;
        private System.ComponentModel.Container components = null;

        public ModSelectForm()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            modListBox = new System.Windows.Forms.ListBox();
            okButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            modListBox.Location = new System.Drawing.Point(16, 16);
            modListBox.Name = "modListBox";
            modListBox.Size = new System.Drawing.Size(192, 199);
            modListBox.TabIndex = 0;
            modListBox.SelectedIndexChanged += new System.EventHandler(this.modListBox_SelectedIndexChanged);

            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Location = new System.Drawing.Point(16, 224);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(88, 24);
            okButton.TabIndex = 1;
            okButton.Text = "&Ok";

            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(120, 224);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(88, 24);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "&Cancel";

            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(224, 262);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(modListBox);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ModSelectForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Select Mod";
            this.ResumeLayout(false);

        }

        public void AddItemToList(String item)
        {
            modListBox.Items.Add(item);
        }

        public int GetSelectedIndex()
        {
            // ListBox reports -1 when no entry is selected.
            return modListBox.SelectedIndex;
        }

        public string GetSelectedItem()
        {
            // Returns the text cached at the last selection change, or null if no entry was ever
            // selected.
            return selectedItem;
        }

        private void modListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            selectedItem = modListBox.SelectedItem.ToString();
        }
    }
}
