/*
 * Edits one Monster record through this user control. The constructor that takes a monster copies
 * each field into a text box and IsTempered into the check box. It then fills the combo box with a
 * placeholder entry plus one entry per Tool.MonsterDic pair. GetByte reads every control back into
 * the same Monster object and returns the bytes from its ToBytes. Only that constructor fills the
 * controls and the combo box.
 */
using QuestEditor.Class;
using QuestEditor.Structs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuestEditor
{
    public partial class MonsterEditor : UserControl
    {

        /// <summary>
        /// Backing field for Monster; GetByte assigns fields through the property and then
        /// serializes through this field, so both refer to the same object.
        /// </summary>
        private Monster _monster;
        public Monster Monster
        {
            get
            {
                return _monster;
            }

            set
            {
                _monster = value;
            }
        }
        /// <summary>
        /// Leaves every text box blank and adds no combo box items.
        /// </summary>
        public MonsterEditor()
        {
            InitializeComponent();
            Monster = new Monster();
        }
        public MonsterEditor(Monster monster)
        {
            InitializeComponent();
            Monster = monster;
            // Values are shown with ToString and read back by GetByte with Convert.ToInt32, so
            // they must stay valid integer text between the two calls.
            this.monsterIDTextBox.Text = Monster.MonsterID.ToString();
            this.healthtextBox.Text = Monster.Health.ToString();
            this.attpowtextBox.Text = Monster.AttPow.ToString();
            this.sizetextBox.Text = Monster.Size.ToString();
            this.unknow1textBox.Text = Monster.Unknow1.ToString();
            this.unknow2textBox.Text = Monster.Unknow2.ToString();
            this.unknow3textBox.Text = Monster.Unknow3.ToString();
            this.unknow4textBox.Text = Monster.Unknow4.ToString();
            this.unknow5textBox.Text = Monster.Unknow5.ToString();
            this.unknow6textBox.Text = Monster.Unknow6.ToString();
            this.unknow7textBox.Text = Monster.Unknow7.ToString();
            this.unknow8textBox.Text = Monster.Unknow8.ToString();
            this.unknow9textBox.Text = Monster.Unknow9.ToString();
            this.unknow10textBox.Text = Monster.Unknow10.ToString();
            this.unknow11textBox.Text = Monster.Unknow11.ToString();
            this.unknow12textBox.Text = Monster.Unknow12.ToString();
            this.checkBox1.Checked = Monster.IsTempered;
            // Index 0 is a placeholder and stays selected unless a key matches MonsterID; it holds
            // -1, or an ID absent from Tool.MonsterDic, which GetByte then writes back unchanged.
            comboBox1.Items.Add(new ComboxItem("无",Tool.MonsterDic.ContainsKey(Monster.MonsterID) ? -1 : Monster.MonsterID));
            comboBox1.SelectedItem = comboBox1.Items[0];
            // On a key match the selection moves from the placeholder to that entry. For example,
            // MonsterID 7 with key 7 present selects that entry, and the placeholder holds -1.
            foreach( KeyValuePair<int,string> item in Tool.MonsterDic)
            {
                ComboxItem com = new ComboxItem(item.Value, item.Key);
                comboBox1.Items.Add(com);
                if(item.Key==Monster.MonsterID)
                {
                    comboBox1.SelectedItem = com;
                }
            }
        }
        /// <summary>
        /// Overwrites the held Monster's fields from the controls in this order, then serializes
        /// it. Empty or non-numeric text makes Convert.ToInt32 throw FormatException, and values
        /// outside the int range throw OverflowException. Fields assigned before the failing box
        /// keep their new values.
        /// </summary>
        public byte[] GetByte()
        {
            // The ID comes from the selected combo item, not from the disabled ID text box, so
            // editing that text box has no effect.
            Monster.MonsterID = ((ComboxItem)comboBox1.SelectedItem).Values;
            Monster.Health = Convert.ToInt32(healthtextBox.Text.Trim());
            Monster.AttPow = Convert.ToInt32(attpowtextBox.Text.Trim());
            Monster.Size = Convert.ToInt32(sizetextBox.Text.Trim());
            Monster.IsTempered = checkBox1.Checked;
            Monster.Unknow1 = Convert.ToInt32(unknow1textBox.Text.Trim());
            Monster.Unknow2 = Convert.ToInt32(unknow2textBox.Text.Trim());
            Monster.Unknow3 = Convert.ToInt32(unknow3textBox.Text.Trim());
            Monster.Unknow4 = Convert.ToInt32(unknow4textBox.Text.Trim());
            Monster.Unknow5 = Convert.ToInt32(unknow5textBox.Text.Trim());
            Monster.Unknow6 = Convert.ToInt32(unknow6textBox.Text.Trim());
            Monster.Unknow7 = Convert.ToInt32(unknow7textBox.Text.Trim());
            Monster.Unknow8 = Convert.ToInt32(unknow8textBox.Text.Trim());
            Monster.Unknow9 = Convert.ToInt32(unknow9textBox.Text.Trim());
            Monster.Unknow10 = Convert.ToInt32(unknow10textBox.Text.Trim());
            Monster.Unknow11 = Convert.ToInt32(unknow11textBox.Text.Trim());
            Monster.Unknow12 = Convert.ToInt32(unknow12textBox.Text.Trim());
            return this._monster.ToBytes();
        }

        /// <summary>
        /// Pairs a display name with an integer ID. ToString returns Text, so the combo box shows
        /// the name, because no DisplayMember is set.
        /// </summary>
        public class ComboxItem
        {
            private string text;
            private int values;
            public string Text
            {
                get
                {
                    return text;
                }

                set
                {
                    text = value;
                }
            }

            public int Values
            {
                get
                {
                    return values;
                }
                set
                {
                    values = value;
                }
            }

            public ComboxItem(string _Text,int _Values)
            {
                Text = _Text;
                Values = _Values;
            }
            public override string ToString()
            {
                return Text;
            }
        }
    }
}
