/*
 * Offers a dialog listing every condition type, for picking one to add. On load it fills the list
 * from ManagedConditionProperties.Spawn for indices counting up from 0, one row per index, and
 * stops when Spawn returns null. As a result, a row's position is its condition type index. A
 * double-click on a selected row acts as pressing OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuestEditor
{
	/// <summary>
	/// Summary description for NewConditionForm.
	/// </summary>
	public class NewConditionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox conditionGroupBox;
        /// <summary>
        /// Public so code outside the form can read the selected row, whose index is the condition
        /// type index.
        /// </summary>
        public  System.Windows.Forms.ListBox conditionListBox;
		private System.ComponentModel.Container components = null;

		public NewConditionForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.conditionGroupBox = new System.Windows.Forms.GroupBox();
			this.conditionListBox = new System.Windows.Forms.ListBox();
			this.conditionGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(144, 352);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(232, 352);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			// 
			// conditionGroupBox
			// 
			this.conditionGroupBox.Controls.Add(this.conditionListBox);
			this.conditionGroupBox.Location = new System.Drawing.Point(8, 16);
			this.conditionGroupBox.Name = "conditionGroupBox";
			this.conditionGroupBox.Size = new System.Drawing.Size(296, 328);
			this.conditionGroupBox.TabIndex = 4;
			this.conditionGroupBox.TabStop = false;
			this.conditionGroupBox.Text = "Conditions";
			// 
			// conditionListBox
			// 
			this.conditionListBox.Location = new System.Drawing.Point(8, 16);
			this.conditionListBox.Name = "conditionListBox";
			this.conditionListBox.Size = new System.Drawing.Size(280, 303);
			this.conditionListBox.TabIndex = 0;
            this.conditionListBox.DoubleClick += new System.EventHandler(this.conditionListBox_DoubleClick);
			// 
			// NewConditionForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(314, 384);
			this.Controls.Add(this.conditionGroupBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "NewConditionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Add New Condition";
			this.Load += new System.EventHandler(this.NewConditionForm_Load);
			this.conditionGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        
        private unsafe void NewConditionForm_Load(object sender, System.EventArgs e)
        {
            conditionListBox.Items.Clear();
            string conditionTypeName;
            ManagedConditionProperties properties;
            
            int conditionTypeIndex = 0;

            // Stops at the first index for which Spawn gives null; e.g. five known types give rows
            // 0 to 4 and the loop ends at index 5.
            do
            {
                properties = ManagedConditionProperties.Spawn(conditionTypeIndex, null);
                if (properties == null)
                    break;
                conditionTypeName = new String(properties.GetDescription());
                // The description is passed through Module.StripPropertyIndicators before it is
                // shown.
                conditionTypeName = Module.StripPropertyIndicators(conditionTypeName);

                conditionListBox.Items.Add(conditionTypeName);
                conditionTypeIndex++;
            } while (true);


            conditionListBox.SelectedIndex = 0;

            conditionListBox.Focus();
        }

        private void conditionListBox_DoubleClick(object sender, System.EventArgs e)
        {
            // PerformClick on the OK button, whose DialogResult is OK, ends the dialog as if OK
            // were pressed; with no row selected nothing happens.
            if (conditionListBox.SelectedIndex != -1)
                okButton.PerformClick();
        }
    }
}
