using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The trigger tokens of a token file (.bin): a count, then each token's name. Every change is
/// written back to the file at once.
/// </summary>
public static unsafe partial class GAME
{
    internal sealed class TokenListData : Node
    {
        internal string FileName;
        internal readonly List<string> Tokens = new List<string>();
    }

    /// <summary>
    /// The token list of a token file; a file that does not exist yet gives an empty list, which
    /// the first change creates.
    /// </summary>
    public static TriggerTokenList* TriggerTokenList_Open(sbyte* fileName)
    {
        TokenListData data = new TokenListData { FileName = Text(fileName) };
        if (File.Exists(data.FileName))
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(data.FileName)))
            {
                for (int count = reader.ReadInt32(); count > 0; count--)
                {
                    data.Tokens.Add(reader.ReadString());
                }
            }
        }
        return (TriggerTokenList*)Allocate(data);
    }

    static void WriteTokens(TokenListData data)
    {
        using (BinaryWriter writer = new BinaryWriter(File.Create(data.FileName)))
        {
            writer.Write(data.Tokens.Count);
            foreach (string token in data.Tokens)
            {
                writer.Write(token);
            }
        }
    }

    public partial struct TriggerTokenList
    {
        TokenListData Data() { fixed (TriggerTokenList* self = &this) return Lookup<TokenListData>(self); }

        public int GetTokenCount() { return Data().Tokens.Count; }

        public sbyte* GetToken(int index) { return Data().HandOut("Token" + index, Data().Tokens[index]); }

        /// <summary>
        /// Adds the token unless the list holds it already.
        /// </summary>
        public void AddNewToken(sbyte* token)
        {
            if (!Data().Tokens.Contains(Text(token)))
            {
                Data().Tokens.Add(Text(token));
                WriteTokens(Data());
            }
        }

        public void RemoveToken(sbyte* token)
        {
            if (Data().Tokens.Remove(Text(token)))
            {
                WriteTokens(Data());
            }
        }
    }
}
