/*
 * Loads a comma-separated template file into a fixed set of dialog lines and lists them in a
 * TreeView. SerializeFile checks that the first line names the DialogPak template, seeds six
 * ManagedDialogLine entries in a SortedList, then routes each later field/value row to the first
 * entry whose key occurs in the field name. ExportDialogList walks the same sorted list to build
 * one tree node per valid line. FileInfo is set by the caller and read only by ToString.
 */
namespace QuestEditor {
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    
    /// <summary>
    /// Summary description for ManagedDialogPak.
    /// </summary>
    public class ManagedDialogPak {
        /// <summary>
        /// Keyed by each line's InternalRef; the sorted order "1" to "5" and then "defaultDialog"
        /// decides which entry InsertDialogLineData matches first.
        /// </summary>
        private SortedList dialogLines;
        private int dialogLineCount;
        private FileInfo fileInfo;
        
        public ManagedDialogPak() {
            dialogLines = new SortedList();
            dialogLineCount = 0;
        }
        
        public void SerializeFile(string file) {
            Array lineValues;
            bool isSupported = false;
            
            try {
                // Any read or parse error, including a first line with no comma and so no second
                // token, ends in the catch and is shown in a message box instead of being thrown.
                using (StreamReader rfile = new StreamReader(file)) {
                    string inputLine;
                    
                    // Process a line
                    inputLine = rfile.ReadLine();
                    // look for unsupported dbrs
                    if (inputLine != null && inputLine.Length > 0) {
                        lineValues = ExtractStringTokens(inputLine);
                        isSupported = IsSupportedDbr((string) lineValues.GetValue(1));
                        if (isSupported == true) {
                            // Entries are added, not replaced, so a second header-passing read on
                            // the same instance throws a duplicate-key error and lands in the
                            // catch.
                            BuildDefaultDialogLines();
                            while ((inputLine = rfile.ReadLine()) != null) {
                                lineValues = ExtractStringTokens(inputLine);
                                // Rows need a value of at least two characters: "field,x" is
                                // skipped, while "field,ab," passes and is trimmed to "ab" later.
                                if  (lineValues.Length > 1 && ((string) lineValues.GetValue(1)).Length > 1) {
                                    InsertDialogLineData(lineValues);
                                }
                            } //endwhile
                        }
                    }
                }
            } catch (System.Exception ex) {
                MessageBox.Show("The file could not be read: " + ex.Message);
            }
        }
        
        public void ExportDialogList(TreeView treeView) {
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            IDictionaryEnumerator en = dialogLines.GetEnumerator();
            // Walks entries in key order; only valid lines get a node, with image index 1 and the
            // line itself stored in Tag.
            if (en.MoveNext()) {
                while (en.Current != null) {
                    ManagedDialogLine line = (ManagedDialogLine)en.Value;
                    if (line.IsValid) {
                        TreeNode lineNode = new TreeNode(line.ToString(),1,1);
                        
                        lineNode.Tag = line;
                        treeView.Nodes.Add(lineNode);
                    }
                    if (!en.MoveNext()) {
                        break;    
                    }
                }
            }
            treeView.EndUpdate();
        }
        
        // Override string serialization method to return the file name.  Used by the TreeView
        public override string ToString() {
            // Throws if FileInfo was never assigned, so it must be set before the pak is shown in
            // a TreeView.
            return (FileInfo.Name);
        }        
        
        public FileInfo FileInfo {
            get {
                return fileInfo;
            }
            
            set {
                fileInfo = value;
            }
        }
        #region General Support Methods
        /**************************************************
         *  General Support Methods
         *************************************************/
        
        /// <summary>
        /// This function returns an array of the string tokens split by ','
        /// </summary>
        /// <param name="fullString">A line from the TPL</param>
        /// <returns>[fieldname, fieldvalue]</returns>
        public Array ExtractStringTokens(string fullString) {
            // Splitting with a count of 2 keeps later commas in the value: "a,b,c" gives ["a",
            // "b,c"], and a line without a comma gives a single token.
            char[] split = ",".ToCharArray();
            return fullString.Split(split, 2);
        }
        
        public bool IsSupportedDbr(string dbrName) {
            // Case-sensitive match after trailing commas are stripped, so a value of
            // "database\Templates\DialogPak.tpl,," still matches.
            if  (String.Compare(TrimAndClean(dbrName), "database\\Templates\\DialogPak.tpl") == 0) {
                return true;
            } else {
                return false;
            }
        }
        
        public string TrimAndClean(string text) {
            // Slot 0 is ',' and any other slots stay '\0', so TrimEnd strips trailing commas and
            // NUL characters but leaves leading ones alone.
            char[] trims = new char[(int)Module.TrimCharCount];
            trims.Initialize();
            trims[0] = ',';
            return text.TrimEnd(trims);
        }
        
        #endregion
        /****************************************************************************
         * 
         *  Internal Operations
         * 
         ***************************************************************************/
        private void BuildDefaultDialogLines() {
            ManagedDialogLine defaultLine = new ManagedDialogLine();
            defaultLine.InternalRef = "defaultDialog";
            dialogLines.Add(defaultLine.InternalRef,defaultLine);
            
            // Adds the numbered lines with keys "1" to "5".
            for(int i = 0; i < 5; i++) {
                defaultLine = new ManagedDialogLine();
                defaultLine.InternalRef = Convert.ToString(i+1);
                dialogLines.Add(defaultLine.InternalRef, defaultLine);
            }    
        }
        
        
        private void InsertDialogLineData(Array lineValues) {
            
            IDictionaryEnumerator en;
            string value, field, trimmedValue;
            ManagedDialogLine line;
            field = (string)lineValues.GetValue(0);
            value = (string) lineValues.GetValue(1);
            trimmedValue = TrimAndClean(value);
            // A value made only of commas trims to empty and is dropped.
            if (trimmedValue != null && trimmedValue.Length != 0)  {
                en = dialogLines.GetEnumerator();
                if (en.MoveNext()) {
                    while (en.Current != null) {
                        line = (ManagedDialogLine)en.Value;
                        // Substring match where the first hit in key order wins: a field "abc12"
                        // goes to line "1", not "2", and a field that contains no key is dropped.
                        if (field.IndexOf(line.InternalRef) != -1) {
                            line.InsertData(field, trimmedValue);
                            break;                            
                        }
                        
                        if (!en.MoveNext())  {
                            break;
                        }
                    }
                }
            }
        }
        
        
        
    }
}
