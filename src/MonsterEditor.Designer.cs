namespace QuestEditor
{
    partial class MonsterEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.monsterIDTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.unknow1textBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.unknow2textBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.healthtextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.attpowtextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.unknow3textBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.unknow4textBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.sizetextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.unknow12textBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.unknow11textBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.unknow10textBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.unknow9textBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.unknow8textBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.unknow7textBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.unknow6textBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.unknow5textBox = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.monsterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.monsterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // monsterIDTextBox
            // 
            this.monsterIDTextBox.Enabled = false;
            this.monsterIDTextBox.Location = new System.Drawing.Point(467, 91);
            this.monsterIDTextBox.Name = "monsterIDTextBox";
            this.monsterIDTextBox.Size = new System.Drawing.Size(100, 25);
            this.monsterIDTextBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "怪物";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "unknow1";
            // 
            // unknow1textBox
            // 
            this.unknow1textBox.Location = new System.Drawing.Point(101, 59);
            this.unknow1textBox.Name = "unknow1textBox";
            this.unknow1textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow1textBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "unknow2";
            // 
            // unknow2textBox
            // 
            this.unknow2textBox.Location = new System.Drawing.Point(101, 90);
            this.unknow2textBox.Name = "unknow2textBox";
            this.unknow2textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow2textBox.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 15);
            this.label4.TabIndex = 8;
            this.label4.Text = "血量";
            // 
            // healthtextBox
            // 
            this.healthtextBox.Location = new System.Drawing.Point(101, 121);
            this.healthtextBox.Name = "healthtextBox";
            this.healthtextBox.Size = new System.Drawing.Size(100, 25);
            this.healthtextBox.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 15);
            this.label5.TabIndex = 10;
            this.label5.Text = "威力";
            // 
            // attpowtextBox
            // 
            this.attpowtextBox.Location = new System.Drawing.Point(101, 152);
            this.attpowtextBox.Name = "attpowtextBox";
            this.attpowtextBox.Size = new System.Drawing.Size(100, 25);
            this.attpowtextBox.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 186);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 15);
            this.label6.TabIndex = 12;
            this.label6.Text = "unknow3";
            // 
            // unknow3textBox
            // 
            this.unknow3textBox.Location = new System.Drawing.Point(101, 183);
            this.unknow3textBox.Name = "unknow3textBox";
            this.unknow3textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow3textBox.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 217);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 15);
            this.label7.TabIndex = 14;
            this.label7.Text = "unknow4";
            // 
            // unknow4textBox
            // 
            this.unknow4textBox.Location = new System.Drawing.Point(101, 214);
            this.unknow4textBox.Name = "unknow4textBox";
            this.unknow4textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow4textBox.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 248);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 15);
            this.label8.TabIndex = 16;
            this.label8.Text = "大小";
            // 
            // sizetextBox
            // 
            this.sizetextBox.Location = new System.Drawing.Point(101, 245);
            this.sizetextBox.Name = "sizetextBox";
            this.sizetextBox.Size = new System.Drawing.Size(100, 25);
            this.sizetextBox.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(236, 248);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 15);
            this.label9.TabIndex = 32;
            this.label9.Text = "unknow12";
            // 
            // unknow12textBox
            // 
            this.unknow12textBox.Location = new System.Drawing.Point(321, 245);
            this.unknow12textBox.Name = "unknow12textBox";
            this.unknow12textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow12textBox.TabIndex = 31;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(236, 217);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 15);
            this.label10.TabIndex = 30;
            this.label10.Text = "unknow11";
            // 
            // unknow11textBox
            // 
            this.unknow11textBox.Location = new System.Drawing.Point(321, 214);
            this.unknow11textBox.Name = "unknow11textBox";
            this.unknow11textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow11textBox.TabIndex = 29;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(236, 186);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 15);
            this.label11.TabIndex = 28;
            this.label11.Text = "unknow10";
            // 
            // unknow10textBox
            // 
            this.unknow10textBox.Location = new System.Drawing.Point(321, 183);
            this.unknow10textBox.Name = "unknow10textBox";
            this.unknow10textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow10textBox.TabIndex = 27;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(236, 155);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 15);
            this.label12.TabIndex = 26;
            this.label12.Text = "unknow9";
            // 
            // unknow9textBox
            // 
            this.unknow9textBox.Location = new System.Drawing.Point(321, 152);
            this.unknow9textBox.Name = "unknow9textBox";
            this.unknow9textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow9textBox.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(236, 124);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 15);
            this.label13.TabIndex = 24;
            this.label13.Text = "unknow8";
            // 
            // unknow8textBox
            // 
            this.unknow8textBox.Location = new System.Drawing.Point(321, 121);
            this.unknow8textBox.Name = "unknow8textBox";
            this.unknow8textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow8textBox.TabIndex = 23;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(236, 93);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 15);
            this.label14.TabIndex = 22;
            this.label14.Text = "unknow7";
            // 
            // unknow7textBox
            // 
            this.unknow7textBox.Location = new System.Drawing.Point(321, 90);
            this.unknow7textBox.Name = "unknow7textBox";
            this.unknow7textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow7textBox.TabIndex = 21;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(236, 62);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 15);
            this.label15.TabIndex = 20;
            this.label15.Text = "unknow6";
            // 
            // unknow6textBox
            // 
            this.unknow6textBox.Location = new System.Drawing.Point(321, 59);
            this.unknow6textBox.Name = "unknow6textBox";
            this.unknow6textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow6textBox.TabIndex = 19;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(236, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 15);
            this.label16.TabIndex = 18;
            this.label16.Text = "unknow5";
            // 
            // unknow5textBox
            // 
            this.unknow5textBox.Location = new System.Drawing.Point(321, 21);
            this.unknow5textBox.Name = "unknow5textBox";
            this.unknow5textBox.Size = new System.Drawing.Size(100, 25);
            this.unknow5textBox.TabIndex = 17;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(467, 24);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(89, 19);
            this.checkBox1.TabIndex = 33;
            this.checkBox1.Text = "历战个体";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(101, 24);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 23);
            this.comboBox1.TabIndex = 34;
            // 
            // monsterBindingSource
            // 
            this.monsterBindingSource.DataSource = typeof(QuestEditor.Structs.Monster);
            // 
            // MonsterEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.unknow12textBox);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.unknow11textBox);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.unknow10textBox);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.unknow9textBox);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.unknow8textBox);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.unknow7textBox);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.unknow6textBox);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.unknow5textBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.sizetextBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.unknow4textBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.unknow3textBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.attpowtextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.healthtextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.unknow2textBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.unknow1textBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.monsterIDTextBox);
            this.Name = "MonsterEditor";
            this.Size = new System.Drawing.Size(659, 368);
            ((System.ComponentModel.ISupportInitialize)(this.monsterBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource monsterBindingSource;
        private System.Windows.Forms.TextBox monsterIDTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox unknow1textBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox unknow2textBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox healthtextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox attpowtextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox unknow3textBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox unknow4textBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox sizetextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox unknow12textBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox unknow11textBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox unknow10textBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox unknow9textBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox unknow8textBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox unknow7textBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox unknow6textBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox unknow5textBox;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
