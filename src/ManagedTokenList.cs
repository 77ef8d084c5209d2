/*
 * Wraps a native trigger token list opened from a file path, reading, adding and removing tokens
 * through a raw pointer. Strings go to native code through Module.ConvertString, and returned
 * token pointers are copied into managed strings. ExportTokens replaces a ListBox's items with
 * every non-empty token.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuestEditor
{
    public unsafe class ManagedTokenList
    {
        /// <summary>
        /// Set once in the constructor; every member dereferences it, so each requires the open to
        /// have produced a list.
        /// </summary>
        private GAME.TriggerTokenList* tokenList;
        private System.IO.FileInfo     fileInfo;

        /// <summary>
        /// The token list of the token file.
        /// </summary>
        public ManagedTokenList(System.IO.FileInfo file)
        {
            fileInfo = file;
            tokenList = GAME.TriggerTokenList_Open(Module.ConvertString(file.FullName));
        }

        public System.IO.FileInfo FileInfo
        {
            get { return fileInfo; }
            // Changes only the stored FileInfo; tokenList stays bound to the file opened at
            // construction.
            set { fileInfo = value; }
        }
        public int GetTokenCount()
        {
            return tokenList->GetTokenCount();
        }
        public string GetToken(int index)
        {
            return new string(tokenList->GetToken(index));
        }
        public void ExportTokens(ListBox listBox)
        {
            int keptCount;
            string text;
            int index;
            int tokenCount = tokenList->GetTokenCount();
            // Sized for the case where every token is kept.
            string[] stringArray = new string[tokenCount];
            keptCount = 0;
            index = 0;
            if (index < tokenCount)
            {
                do
                {
                    text = new string(tokenList->GetToken(index));
                    // Empty tokens are dropped; keptCount counts only kept tokens, so stringArray
                    // stays densely packed from index zero.
                    if ((text != null) && (text.Length != 0))
                    {
                        stringArray[keptCount] = text;
                        keptCount++;
                    }
                    index++;
                }
                while (index < tokenCount);
            }
            // Trims unused trailing slots: five tokens with two empty leave keptCount 3, so the
            // array shrinks from 5 to 3.
            Array.Resize(ref stringArray, keptCount);
            // Suspends repainting while the list is cleared and refilled.
            listBox.BeginUpdate();
            listBox.Items.Clear();
            listBox.Items.AddRange(stringArray);
            listBox.EndUpdate();
        }
        public void AddNewToken(string token)
        {
            tokenList->AddNewToken(Module.ConvertString(token));
        }
        public void RemoveToken(string token)
        {
            tokenList->RemoveToken(Module.ConvertString(token));
        }
    }
}
