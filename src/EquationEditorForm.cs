/*
 * Dialog for building a boolean equation from named tokens and testing it against a chosen set of
 * tokens. On load it shows the incoming equation, creates a native equation object, reads the
 * token file into the token list and registers each token with that object. The user builds the
 * equation at the caret from the token list and the operator buttons, and builds a separate test
 * list from the same tokens. Test passes the test list and the current text to the native object,
 * then shows either the evaluated result or the parse error. Every edit turns OK off again, so OK
 * can only be pressed after a successful parse of the current text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuestEditor
{
	public partial class EquationEditorForm : System.Windows.Forms.Form
	{
        public System.Windows.Forms.TextBox equationTextBox;
        private System.Windows.Forms.GroupBox tokenGroupBox;
        private System.Windows.Forms.Button insertButton;
        private System.Windows.Forms.ListBox tokenListBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button testButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox tokenFileTextBox;
        private System.ComponentModel.IContainer components;
        private string myEquationString;
        private string tokenFile;
        /// <summary>
        /// Native equation object created in the Load handler; TestEquation dereferences it, so
        /// tests can only run once the form has loaded.
        /// </summary>
        unsafe private GAME.DesignerEquation_Boolean *myEquation;
        private System.Windows.Forms.GroupBox tokenBundleGroupBox;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button addToTestListButton;
        private System.Windows.Forms.Button removeFromTestListButton;
        private System.Windows.Forms.TextBox resultsTextBox;
        private System.Windows.Forms.ListBox testTokenListBox;
        private System.Windows.Forms.GroupBox operatorsGroupBox;
        private System.Windows.Forms.Button andOperatorButton;
        private System.Windows.Forms.Button orOperatorButton;
        private System.Windows.Forms.Button notOperatorButton;
        private System.Windows.Forms.Label andOperatorLabel;
        private System.Windows.Forms.Label orOperatorLabel;
        private System.Windows.Forms.Label notOperatorLabel;
        private System.Windows.Forms.Label openParenLabel;
        private System.Windows.Forms.Button openParenButton;
        private System.Windows.Forms.Label closeParenLabel;
        private System.Windows.Forms.Button closeParenButton;
        /// <summary>
        /// Set by each KeyPress to whether the character was printable, and read only within that
        /// same handler.
        /// </summary>
        private bool consumeKeyPress;		
        public EquationEditorForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

        /// <summary>
        /// The getter returns the string last assigned through the setter; edits made in
        /// equationTextBox are not written back here, so the edited text has to be read from
        /// equationTextBox itself.
        /// </summary>
        public string Equation
        {
            get
            {
                return myEquationString;
            }
            set
            {
                myEquationString = value;
            }
        }
        /// <summary>
        /// Path of the token file read on load; null or empty leaves the token list empty and
        /// registers no tokens with the native object.
        /// </summary>
        public string TokenFile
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
        #region Private Member Functions
        private void InsertSelectedToken()
        {
            // SelectedIndex of -1 means nothing is selected, in which case nothing is inserted and
            // focus is left where it is.
            if (tokenListBox.SelectedIndex != -1)
            {
                InsertStringIntoEquation(tokenListBox.SelectedItem.ToString());
                ReturnFocusToTextBox();
            }
        }
        private void UpdateEquationText(string newEquation)
        {
            equationTextBox.Text = newEquation;
            // Any text change invalidates the last test, so OK stays off until TestEquation parses
            // the new text.
            okButton.Enabled = false;
        }
        private void InsertEquationOperator(string operatorCharacter)
        {
            InsertStringIntoEquation(operatorCharacter);
            ReturnFocusToTextBox();
        }
        /// <summary>
        /// Inserts at the caret without removing any selected text: with "A&amp;B" and the caret at
        /// 1, inserting "|" gives "A|&amp;B".
        /// </summary>
        private void InsertStringIntoEquation(string value)
        {
            string editString, modString;
            int selectionStart;

            string fullEq = equationTextBox.Text;
            selectionStart = equationTextBox.SelectionStart;
            string firstString = fullEq.Substring(0, selectionStart);
            modString = fullEq.Substring(selectionStart, fullEq.Length - selectionStart);

            editString = firstString + value;

            // Substring never returns null here; this check only skips appending an empty tail,
            // which would give the same string anyway.
            if (modString != null && modString.Length > 0)
            {
                editString = editString + modString;
            }

            // Update Equation Text
            UpdateEquationText(editString);
        }
        private void ReturnFocusToTextBox()
        {
            equationTextBox.Focus();
            // TextBox clamps SelectionStart to the text length, so the caret moves to the end of
            // any equation up to 999 characters rather than just after the inserted text; for a
            // 12-character text it lands at 12.
            equationTextBox.SelectionStart = 999;
            equationTextBox.SelectionLength = 0;
        }
        /// <summary>
        /// Shows whether the equation holds with the tokens of the test list true, or what is
        /// wrong with it; OK is enabled only for an equation that parses.
        /// </summary>
        unsafe private void TestEquation()
        {
            // Clearing first keeps tokens from earlier tests out of this run, since the test list
            // may have changed since then.
            myEquation->ClearTestList();
            for (int x = 0; x < testTokenListBox.Items.Count; ++x)
            {
                myEquation->AddTestToken(Module.ConvertString(testTokenListBox.Items[x].ToString()));
            }
            // Evaluate is called only after Parse succeeds on the current text, so it always works
            // on what is shown in the box.
            if (myEquation->Parse(Module.ConvertString(equationTextBox.Text)))
            {
                resultsTextBox.Text = myEquation->Evaluate() ? "True" : "False";
                okButton.Enabled = true;
            }
            else
            {
                // new string(char*) copies the native error text up to its terminating null
                // character.
                resultsTextBox.Text = new string(myEquation->GetError());
                okButton.Enabled = false;
            }
        }
        #endregion

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EquationEditorForm));
            this.equationTextBox = new System.Windows.Forms.TextBox();
            this.tokenGroupBox = new System.Windows.Forms.GroupBox();
            this.tokenFileTextBox = new System.Windows.Forms.TextBox();
            this.tokenListBox = new System.Windows.Forms.ListBox();
            this.insertButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.testButton = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.resultsTextBox = new System.Windows.Forms.TextBox();
            this.addToTestListButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.removeFromTestListButton = new System.Windows.Forms.Button();
            this.tokenBundleGroupBox = new System.Windows.Forms.GroupBox();
            this.testTokenListBox = new System.Windows.Forms.ListBox();
            this.operatorsGroupBox = new System.Windows.Forms.GroupBox();
            this.notOperatorLabel = new System.Windows.Forms.Label();
            this.orOperatorLabel = new System.Windows.Forms.Label();
            this.andOperatorLabel = new System.Windows.Forms.Label();
            this.notOperatorButton = new System.Windows.Forms.Button();
            this.orOperatorButton = new System.Windows.Forms.Button();
            this.andOperatorButton = new System.Windows.Forms.Button();
            this.openParenLabel = new System.Windows.Forms.Label();
            this.openParenButton = new System.Windows.Forms.Button();
            this.closeParenLabel = new System.Windows.Forms.Label();
            this.closeParenButton = new System.Windows.Forms.Button();
            this.tokenGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tokenBundleGroupBox.SuspendLayout();
            this.operatorsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // equationTextBox
            // 
            this.equationTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.equationTextBox.ForeColor = System.Drawing.Color.RoyalBlue;
            this.equationTextBox.Location = new System.Drawing.Point(8, 16);
            this.equationTextBox.Name = "equationTextBox";
            this.equationTextBox.Size = new System.Drawing.Size(312, 21);
            this.equationTextBox.TabIndex = 0;
            this.equationTextBox.Text = "";
            this.equationTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.equationTextBox_KeyDown);
            this.equationTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.equationTextBox_KeyPress);
            // 
            // tokenGroupBox
            // 
            this.tokenGroupBox.Controls.Add(this.tokenFileTextBox);
            this.tokenGroupBox.Controls.Add(this.tokenListBox);
            this.tokenGroupBox.Controls.Add(this.insertButton);
            this.tokenGroupBox.Location = new System.Drawing.Point(8, 120);
            this.tokenGroupBox.Name = "tokenGroupBox";
            this.tokenGroupBox.Size = new System.Drawing.Size(328, 256);
            this.tokenGroupBox.TabIndex = 1;
            this.tokenGroupBox.TabStop = false;
            this.tokenGroupBox.Text = "Tokens";
            // 
            // tokenFileTextBox
            // 
            this.tokenFileTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.tokenFileTextBox.Enabled = false;
            this.tokenFileTextBox.Location = new System.Drawing.Point(8, 224);
            this.tokenFileTextBox.Name = "tokenFileTextBox";
            this.tokenFileTextBox.Size = new System.Drawing.Size(312, 20);
            this.tokenFileTextBox.TabIndex = 2;
            this.tokenFileTextBox.Text = "";
            // 
            // tokenListBox
            // 
            this.tokenListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tokenListBox.Location = new System.Drawing.Point(8, 16);
            this.tokenListBox.MultiColumn = true;
            this.tokenListBox.Name = "tokenListBox";
            this.tokenListBox.Size = new System.Drawing.Size(224, 199);
            this.tokenListBox.TabIndex = 1;
            this.tokenListBox.DoubleClick += new System.EventHandler(this.tokenListBox_DoubleClick);
            // 
            // insertButton
            // 
            this.insertButton.Location = new System.Drawing.Point(240, 16);
            this.insertButton.Name = "insertButton";
            this.insertButton.TabIndex = 5;
            this.insertButton.Text = "Insert";
            this.insertButton.Click += new System.EventHandler(this.insertButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(552, 16);
            this.okButton.Name = "okButton";
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(552, 48);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            // 
            // testButton
            // 
            this.testButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.testButton.ImageIndex = 0;
            this.testButton.ImageList = this.imageList2;
            this.testButton.Location = new System.Drawing.Point(328, 16);
            this.testButton.Name = "testButton";
            this.testButton.Size = new System.Drawing.Size(80, 24);
            this.testButton.TabIndex = 0;
            this.testButton.Text = "Test...";
            this.testButton.Click += new System.EventHandler(this.testButton_Click);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.resultsTextBox);
            this.groupBox2.Controls.Add(this.equationTextBox);
            this.groupBox2.Controls.Add(this.testButton);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(536, 48);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Equation";
            // 
            // resultsTextBox
            // 
            this.resultsTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.resultsTextBox.Enabled = false;
            this.resultsTextBox.Location = new System.Drawing.Point(416, 16);
            this.resultsTextBox.Multiline = true;
            this.resultsTextBox.Name = "resultsTextBox";
            this.resultsTextBox.Size = new System.Drawing.Size(112, 24);
            this.resultsTextBox.TabIndex = 5;
            this.resultsTextBox.Text = "";
            // 
            // addToTestListButton
            // 
            this.addToTestListButton.ImageIndex = 0;
            this.addToTestListButton.ImageList = this.imageList1;
            this.addToTestListButton.Location = new System.Drawing.Point(344, 184);
            this.addToTestListButton.Name = "addToTestListButton";
            this.addToTestListButton.Size = new System.Drawing.Size(56, 40);
            this.addToTestListButton.TabIndex = 6;
            this.addToTestListButton.Click += new System.EventHandler(this.addToTestListButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // removeFromTestListButton
            // 
            this.removeFromTestListButton.ImageIndex = 1;
            this.removeFromTestListButton.ImageList = this.imageList1;
            this.removeFromTestListButton.Location = new System.Drawing.Point(344, 240);
            this.removeFromTestListButton.Name = "removeFromTestListButton";
            this.removeFromTestListButton.Size = new System.Drawing.Size(56, 40);
            this.removeFromTestListButton.TabIndex = 7;
            this.removeFromTestListButton.Click += new System.EventHandler(this.removeFromTestListButton_Click);
            // 
            // tokenBundleGroupBox
            // 
            this.tokenBundleGroupBox.Controls.Add(this.testTokenListBox);
            this.tokenBundleGroupBox.Location = new System.Drawing.Point(408, 128);
            this.tokenBundleGroupBox.Name = "tokenBundleGroupBox";
            this.tokenBundleGroupBox.Size = new System.Drawing.Size(224, 248);
            this.tokenBundleGroupBox.TabIndex = 8;
            this.tokenBundleGroupBox.TabStop = false;
            this.tokenBundleGroupBox.Text = "Test Token List";
            // 
            // testTokenListBox
            // 
            this.testTokenListBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.testTokenListBox.ForeColor = System.Drawing.Color.RoyalBlue;
            this.testTokenListBox.Location = new System.Drawing.Point(8, 16);
            this.testTokenListBox.Name = "testTokenListBox";
            this.testTokenListBox.Size = new System.Drawing.Size(208, 225);
            this.testTokenListBox.TabIndex = 0;
            // 
            // operatorsGroupBox
            // 
            this.operatorsGroupBox.Controls.Add(this.closeParenButton);
            this.operatorsGroupBox.Controls.Add(this.closeParenLabel);
            this.operatorsGroupBox.Controls.Add(this.openParenButton);
            this.operatorsGroupBox.Controls.Add(this.openParenLabel);
            this.operatorsGroupBox.Controls.Add(this.notOperatorLabel);
            this.operatorsGroupBox.Controls.Add(this.orOperatorLabel);
            this.operatorsGroupBox.Controls.Add(this.andOperatorLabel);
            this.operatorsGroupBox.Controls.Add(this.notOperatorButton);
            this.operatorsGroupBox.Controls.Add(this.orOperatorButton);
            this.operatorsGroupBox.Controls.Add(this.andOperatorButton);
            this.operatorsGroupBox.Location = new System.Drawing.Point(8, 56);
            this.operatorsGroupBox.Name = "operatorsGroupBox";
            this.operatorsGroupBox.Size = new System.Drawing.Size(536, 56);
            this.operatorsGroupBox.TabIndex = 9;
            this.operatorsGroupBox.TabStop = false;
            this.operatorsGroupBox.Text = "Operators";
            // 
            // notOperatorLabel
            // 
            this.notOperatorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.notOperatorLabel.Location = new System.Drawing.Point(184, 24);
            this.notOperatorLabel.Name = "notOperatorLabel";
            this.notOperatorLabel.Size = new System.Drawing.Size(32, 16);
            this.notOperatorLabel.TabIndex = 5;
            this.notOperatorLabel.Text = "\'Not\':";
            // 
            // orOperatorLabel
            // 
            this.orOperatorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.orOperatorLabel.Location = new System.Drawing.Point(112, 24);
            this.orOperatorLabel.Name = "orOperatorLabel";
            this.orOperatorLabel.Size = new System.Drawing.Size(32, 16);
            this.orOperatorLabel.TabIndex = 4;
            this.orOperatorLabel.Text = "\'Or\':";
            // 
            // andOperatorLabel
            // 
            this.andOperatorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.andOperatorLabel.Location = new System.Drawing.Point(32, 24);
            this.andOperatorLabel.Name = "andOperatorLabel";
            this.andOperatorLabel.Size = new System.Drawing.Size(40, 16);
            this.andOperatorLabel.TabIndex = 3;
            this.andOperatorLabel.Text = "\'And\':";
            // 
            // notOperatorButton
            // 
            this.notOperatorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.notOperatorButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.notOperatorButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.notOperatorButton.Location = new System.Drawing.Point(224, 16);
            this.notOperatorButton.Name = "notOperatorButton";
            this.notOperatorButton.Size = new System.Drawing.Size(24, 23);
            this.notOperatorButton.TabIndex = 2;
            this.notOperatorButton.Text = "!";
            this.notOperatorButton.Click += new System.EventHandler(this.notOperatorButton_Click);
            // 
            // orOperatorButton
            // 
            this.orOperatorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.orOperatorButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.orOperatorButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.orOperatorButton.Location = new System.Drawing.Point(144, 16);
            this.orOperatorButton.Name = "orOperatorButton";
            this.orOperatorButton.Size = new System.Drawing.Size(24, 23);
            this.orOperatorButton.TabIndex = 1;
            this.orOperatorButton.Text = "|";
            this.orOperatorButton.Click += new System.EventHandler(this.orOperatorButton_Click);
            // 
            // andOperatorButton
            // 
            this.andOperatorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.andOperatorButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.andOperatorButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.andOperatorButton.Location = new System.Drawing.Point(72, 16);
            this.andOperatorButton.Name = "andOperatorButton";
            this.andOperatorButton.Size = new System.Drawing.Size(24, 23);
            this.andOperatorButton.TabIndex = 0;
            this.andOperatorButton.Text = "&&";
            this.andOperatorButton.Click += new System.EventHandler(this.andOperatorButton_Click);
            // 
            // openParenLabel
            // 
            this.openParenLabel.Location = new System.Drawing.Point(264, 24);
            this.openParenLabel.Name = "openParenLabel";
            this.openParenLabel.Size = new System.Drawing.Size(72, 16);
            this.openParenLabel.TabIndex = 6;
            this.openParenLabel.Text = "Begin Group:";
            // 
            // openParenButton
            // 
            this.openParenButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.openParenButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.openParenButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.openParenButton.Location = new System.Drawing.Point(336, 16);
            this.openParenButton.Name = "openParenButton";
            this.openParenButton.Size = new System.Drawing.Size(24, 23);
            this.openParenButton.TabIndex = 7;
            this.openParenButton.Text = "(";
            this.openParenButton.Click += new System.EventHandler(this.openParenButton_Click);
            // 
            // closeParenLabel
            // 
            this.closeParenLabel.Location = new System.Drawing.Point(376, 24);
            this.closeParenLabel.Name = "closeParenLabel";
            this.closeParenLabel.Size = new System.Drawing.Size(64, 16);
            this.closeParenLabel.TabIndex = 8;
            this.closeParenLabel.Text = "End Group:";
            // 
            // closeParenButton
            // 
            this.closeParenButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeParenButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.closeParenButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.closeParenButton.Location = new System.Drawing.Point(440, 16);
            this.closeParenButton.Name = "closeParenButton";
            this.closeParenButton.Size = new System.Drawing.Size(24, 23);
            this.closeParenButton.TabIndex = 9;
            this.closeParenButton.Text = ")";
            this.closeParenButton.Click += new System.EventHandler(this.closeParenButton_Click);
            // 
            // EquationEditorForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(642, 384);
            this.Controls.Add(this.operatorsGroupBox);
            this.Controls.Add(this.tokenBundleGroupBox);
            this.Controls.Add(this.removeFromTestListButton);
            this.Controls.Add(this.addToTestListButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tokenGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EquationEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Boolean Equation Editor";
            this.Load += new System.EventHandler(this.EquationEditorForm_Load);
            this.tokenGroupBox.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tokenBundleGroupBox.ResumeLayout(false);
            this.operatorsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Shows Equation and the token file's tokens; the equation may name those tokens only.
        /// </summary>
        unsafe private void EquationEditorForm_Load(object sender, System.EventArgs e)
        {
            equationTextBox.Text = myEquationString;
            // Created before any tokens are added, because the AddToken calls below go to this
            // object.
            myEquation = GAME.DesignerEquation_Boolean_Create();
            if (tokenFile != null && tokenFile.Length > 0)
            {
                tokenFileTextBox.Text = tokenFile;
                // ExportTokens fills tokenListBox; its items are then registered one by one with
                // the native equation, so the list and the parser share the same token set.
                new ManagedTokenList(new System.IO.FileInfo(tokenFile)).ExportTokens(tokenListBox);
                for (int x = 0; x < tokenListBox.Items.Count; ++x)
                {
                    myEquation->AddToken(Module.ConvertString(tokenListBox.Items[x].ToString()));
                }
            }
        }

        private void equationTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Typed characters are consumed: the equation is built from the token list and the
        /// operator buttons, at the caret. Control keys (backspace, cut, paste) go through and,
        /// like an insertion, disable OK.
        /// </summary>
        private void equationTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            consumeKeyPress = !char.IsControl(e.KeyChar);
            if (!consumeKeyPress)
            {
                okButton.Enabled = false;
            }
            // Setting Handled to true stops the TextBox from inserting the character.
            e.Handled = consumeKeyPress;
        }

        private void insertButton_Click(object sender, System.EventArgs e)
        {
            InsertSelectedToken();
        }

        private void tokenListBox_DoubleClick(object sender, System.EventArgs e)
        {
            InsertSelectedToken();
        }

        private void testButton_Click(object sender, System.EventArgs e)
        {
            TestEquation();
        }

        private void addToTestListButton_Click(object sender, System.EventArgs e)
        {
            if (tokenListBox.SelectedIndex != -1)
            {
                string selectedString = tokenListBox.SelectedItem.ToString();
                // The duplicate check compares display strings, so a token already in the test
                // list is ignored without any message.
                for (int x = 0; x < testTokenListBox.Items.Count; ++x)
                {
                    if (testTokenListBox.Items[x].ToString().Equals(selectedString))
                        return;
                }
                // The list item object itself is added, and TestEquation later reads it back
                // through ToString.
                testTokenListBox.Items.Add(tokenListBox.SelectedItem);
            }
        }

        private void removeFromTestListButton_Click(object sender, System.EventArgs e)
        {
            // Nothing happens when no test token is selected.
            if (testTokenListBox.SelectedIndex != -1)
            {
                testTokenListBox.Items.RemoveAt(testTokenListBox.SelectedIndex);
            }
        }

        /// <summary>
        /// The button shows "&amp;&amp;" because a single &amp; in button text marks a mnemonic,
        /// but the equation itself gets a single "&amp;".
        /// </summary>
        private void andOperatorButton_Click(object sender, System.EventArgs e)
        {
            InsertEquationOperator("&");
        }

        private void orOperatorButton_Click(object sender, System.EventArgs e)
        {
            InsertEquationOperator("|");
        }

        private void notOperatorButton_Click(object sender, System.EventArgs e)
        {
            InsertEquationOperator("!");
        }

        private void openParenButton_Click(object sender, System.EventArgs e)
        {
            InsertEquationOperator("(");
        }

        private void closeParenButton_Click(object sender, System.EventArgs e)
        {
            InsertEquationOperator(")");
        }


    }
}
