using System;
using System.Collections.Generic;

/// <summary>
/// A boolean equation of trigger token names joined by '&amp;', '|', '!' and parentheses. '!' binds
/// tighter than '&amp;', and '&amp;' tighter than '|'. A name holds when the test list holds it; a name
/// that is not one of the equation's tokens (those of the token file) is an error.
/// </summary>
public static unsafe partial class GAME
{
    internal sealed class EquationData : Node
    {
        internal readonly List<string> Tokens = new List<string>();
        internal readonly List<string> TestTokens = new List<string>();
        internal string Equation = "";
        internal string Error = "";
    }

    public static DesignerEquation_Boolean* DesignerEquation_Boolean_Create()
    {
        return (DesignerEquation_Boolean*)Allocate(new EquationData());
    }

    /// <summary>
    /// Reads the equation from position; the value of each name is whether the test list holds it.
    /// Both sides of an operator are always read, so a fault anywhere is found. Throws
    /// FormatException with what is wrong.
    /// </summary>
    sealed class EquationReader
    {
        readonly EquationData data;
        int position;

        internal EquationReader(EquationData data) { this.data = data; }

        internal bool ReadAll()
        {
            bool value = ReadOr();
            if (Peek() != '\0')
            {
                throw new FormatException("Unexpected '" + Peek() + "'");
            }
            return value;
        }

        char Peek()
        {
            while (position < data.Equation.Length && char.IsWhiteSpace(data.Equation[position]))
            {
                position++;
            }
            return position < data.Equation.Length ? data.Equation[position] : '\0';
        }

        bool ReadOr()
        {
            bool value = ReadAnd();
            while (Peek() == '|')
            {
                position++;
                value = ReadAnd() | value;
            }
            return value;
        }

        bool ReadAnd()
        {
            bool value = ReadNot();
            while (Peek() == '&')
            {
                position++;
                value = ReadNot() & value;
            }
            return value;
        }

        bool ReadNot()
        {
            if (Peek() == '!')
            {
                position++;
                return !ReadNot();
            }
            if (Peek() == '(')
            {
                position++;
                bool value = ReadOr();
                if (Peek() != ')')
                {
                    throw new FormatException("Missing ')'");
                }
                position++;
                return value;
            }
            int start = position;
            while (position < data.Equation.Length && !char.IsWhiteSpace(data.Equation[position]) && "&|!()".IndexOf(data.Equation[position]) < 0)
            {
                position++;
            }
            string name = data.Equation.Substring(start, position - start);
            if (name.Length == 0)
            {
                throw new FormatException(Peek() == '\0' ? "Missing token" : "Unexpected '" + Peek() + "'");
            }
            if (!data.Tokens.Contains(name))
            {
                throw new FormatException("Unknown token '" + name + "'");
            }
            return data.TestTokens.Contains(name);
        }
    }

    public struct DesignerEquation_Boolean
    {
        EquationData Data() { fixed (DesignerEquation_Boolean* self = &this) return Lookup<EquationData>(self); }

        /// <summary>
        /// Makes the token one that the equation may name.
        /// </summary>
        public void AddToken(sbyte* token) { Data().Tokens.Add(Text(token)); }

        public void ClearTestList() { Data().TestTokens.Clear(); }

        public void AddTestToken(sbyte* token) { Data().TestTokens.Add(Text(token)); }

        /// <summary>
        /// Takes the equation; false when it does not parse, and GetError then tells why.
        /// </summary>
        public bool Parse(sbyte* equation)
        {
            Data().Equation = Text(equation);
            Data().Error = "";
            try
            {
                new EquationReader(Data()).ReadAll();
            }
            catch (FormatException error)
            {
                Data().Error = error.Message;
            }
            return Data().Error.Length == 0;
        }

        public sbyte* GetError() { return Data().HandOut("Error", Data().Error); }

        /// <summary>
        /// The value of the parsed equation with the tokens of the test list true and all others
        /// false.
        /// </summary>
        public bool Evaluate() { return new EquationReader(Data()).ReadAll(); }
    }
}
