/*
 * Loads a monster ID-to-name table from a text file once, when Tool is first used, and shares it
 * through a static property that can be replaced.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace QuestEditor.Class
{
    public static class Tool
    {
        private  static Dictionary<int, string> monsterDic;

        public static Dictionary<int, string> MonsterDic
        {
            get { return Tool.monsterDic; }
            set { Tool.monsterDic = value; }
        }

        /// <summary>
        /// Each line must read "number:name", and text after a second colon is dropped; a blank,
        /// malformed or duplicate-ID line throws, surfacing as TypeInitializationException.
        /// </summary>
        static Tool()
        {
            MonsterDic = new Dictionary<int, string>();

            // Path.Combine with a single argument returns it unchanged, so the file is found
            // relative to the current working directory.
            using (FileStream file = new FileStream(Path.Combine("monsterID.txt"), FileMode.Open))
            {
                using (StreamReader reader = new StreamReader(file,Encoding.UTF8))
                {
                    while (reader.EndOfStream == false)
                    {
                        string[] s = reader.ReadLine().Split(':');

                        MonsterDic.Add(Convert.ToInt32(s[0]), s[1]);
                    }
                }
            }
        }
    }
}
