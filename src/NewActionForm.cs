/*
 * Offers a dialog listing every action type, for picking one to add. On load it asks
 * ManagedActionProperties.Spawn for type indices 0, 1, 2 and so on, adding one row per index until
 * Spawn returns null. As a result, a row's position equals its action type index. Double-clicking
 * a selected row closes the dialog as OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuestEditor
{
	/// <summary>
	/// Summary description for NewActionForm.
	/// </summary>
	public class NewActionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox actionGroupBox;
        /// <summary>
        /// Public so code outside the form can read the chosen row; row i is action type i.
        /// </summary>
        public  System.Windows.Forms.ListBox actionListBox;
		private System.ComponentModel.Container components = null;

		public NewActionForm()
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
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.actionGroupBox = new System.Windows.Forms.GroupBox();
            this.actionListBox = new System.Windows.Forms.ListBox();
            this.actionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(224, 344);
            this.okButton.Name = "okButton";
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(144, 344);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            // 
            // actionGroupBox
            // 
            this.actionGroupBox.Controls.Add(this.actionListBox);
            this.actionGroupBox.Location = new System.Drawing.Point(8, 8);
            this.actionGroupBox.Name = "actionGroupBox";
            this.actionGroupBox.Size = new System.Drawing.Size(296, 328);
            this.actionGroupBox.TabIndex = 2;
            this.actionGroupBox.TabStop = false;
            this.actionGroupBox.Text = "Actions";
            // 
            // actionListBox
            // 
            this.actionListBox.Location = new System.Drawing.Point(8, 16);
            this.actionListBox.Name = "actionListBox";
            this.actionListBox.Size = new System.Drawing.Size(280, 303);
            this.actionListBox.TabIndex = 0;
            this.actionListBox.DoubleClick += new System.EventHandler(this.actionListBox_DoubleClick);
            // 
            // NewActionForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(312, 374);
            this.Controls.Add(this.actionGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NewActionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Add New Action";
            this.Load += new System.EventHandler(this.NewActionForm_Load);
            this.actionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        private unsafe void NewActionForm_Load(object sender, System.EventArgs e)
        {
            actionListBox.Items.Clear();
            string actionTypeName;
            ManagedActionProperties properties;
            
            int actionTypeIndex = 0;

            // Stops at the first index for which Spawn gives null; e.g. three known types give
            // rows 0 to 2 and the loop ends at index 3.
            do
            {
                properties = ManagedActionProperties.Spawn(actionTypeIndex, null);
                if (properties == null)
                    break;
                actionTypeName = new String(properties.GetDescription());
                // The description text is passed through Module.StripPropertyIndicators before it
                // is listed.
                actionTypeName = Module.StripPropertyIndicators(actionTypeName);

                actionListBox.Items.Add(actionTypeName);
                actionTypeIndex++;
            } while (true);


            actionListBox.SelectedIndex = 0;

            actionListBox.Focus();
            
        }

        private void actionListBox_DoubleClick(object sender, System.EventArgs e)
        {
            // With no row selected the double-click does nothing; otherwise the OK button, whose
            // DialogResult is OK, is clicked in code.
            if (actionListBox.SelectedIndex != -1)
                okButton.PerformClick();
        }
}
}
