/*
 * Checks the boolean equation parser through the GAME equation object, and through the editor form
 * and its property editor. The Test helper builds an equation that knows tokens A, B and C and
 * marks the given test tokens true. It returns either the evaluation or the parser's error text,
 * so each precedence, grouping or error case is one assertion. The form tests reach private
 * controls and click handlers by reflection, and the editor test answers its dialog through
 * TokenTests.OnNextDialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuestEditor;
using Xunit;

public unsafe class EquationTests
{
    // The equation over tokens A, B and C, tested with the given tokens true: "True", "False", or
    // what is wrong with it.
    static string Test(string equation, params string[] testTokens)
    {
        GAME.DesignerEquation_Boolean* eq = GAME.DesignerEquation_Boolean_Create();
        // Only these three become known tokens, so a test token outside them, such as D below, is
        // still reported as unknown when parsed.
        foreach (string token in new[] { "A", "B", "C" }) eq->AddToken(GAME.ConvertString(token));
        foreach (string token in testTokens) eq->AddTestToken(GAME.ConvertString(token));
        // Parse must succeed before Evaluate is called; on failure the error text is copied from
        // the returned pointer into a managed string.
        if (!eq->Parse(GAME.ConvertString(equation))) return new string(eq->GetError());
        return eq->Evaluate() ? "True" : "False";
    }

    static object Field(Form form, string name)
    {
        return typeof(EquationEditorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static void Call(Form form, string handler)
    {
        // Invokes the handler as a click would, with a null sender and empty arguments.
        typeof(EquationEditorForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    [Fact]
    public void EditorTestsTheEquationAgainstTheTestList()
    {
        // Token file in BinaryWriter layout: the count 3 as a four-byte int, then each name with
        // its length prefix.
        string tokenFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
        using (BinaryWriter writer = new BinaryWriter(File.Create(tokenFile)))
        {
            writer.Write(3);
            writer.Write("A"); writer.Write("B"); writer.Write("C");
        }
        try
        {
            using (EquationEditorForm form = new EquationEditorForm { TokenFile = tokenFile, Equation = "A & (B | !C)" })
            {
                form.Show();
                ListBox tokens = (ListBox)Field(form, "tokenListBox");
                ListBox testTokens = (ListBox)Field(form, "testTokenListBox");
                Assert.Equal(new[] { "A", "B", "C" }, tokens.Items.Cast<string>());
                Assert.Equal(tokenFile, ((TextBox)Field(form, "tokenFileTextBox")).Text);
                // Adding A, B and C in turn puts all three on the test list.
                tokens.SelectedIndex = 0;
                Call(form, "addToTestListButton_Click");
                tokens.SelectedIndex = 1;
                Call(form, "addToTestListButton_Click");
                tokens.SelectedIndex = 2;
                Call(form, "addToTestListButton_Click");
                Call(form, "testButton_Click");
                // With A, B and C all true, B | !C is true, so A & (B | !C) is True, and a
                // successful test leaves OK enabled.
                Assert.Equal("True", ((TextBox)Field(form, "resultsTextBox")).Text);
                Assert.True(((Button)Field(form, "okButton")).Enabled);

                testTokens.SelectedIndex = 1;
                // Index 1 is B, so only A and C stay true; B | !C is then false and the result
                // turns False.
                Call(form, "removeFromTestListButton_Click");
                Call(form, "testButton_Click");
                Assert.Equal("False", ((TextBox)Field(form, "resultsTextBox")).Text);
                // Testing leaves the equation text as it was.
                Assert.Equal("A & (B | !C)", form.equationTextBox.Text);
            }
        }
        finally
        {
            File.Delete(tokenFile);
        }
    }

    [Fact]
    public void EquationEditorGivesTheEditedEquationAndKeepsTheOldOneOnCancel()
    {
        EquationEditor editor = new EquationEditor();
        AssetChooserTests.Context context = new AssetChooserTests.Context();
        // The modal form is answered once it shows: OK returns the edited text, and Cancel below
        // keeps the value that was passed in.
        TokenTests.OnNextDialog<EquationEditorForm>(f => { f.equationTextBox.Text = "A | B"; f.DialogResult = DialogResult.OK; });
        Assert.Equal("A | B", editor.EditValue(context, null, "A & B"));
        TokenTests.OnNextDialog<EquationEditorForm>(f => f.DialogResult = DialogResult.Cancel);
        Assert.Equal("A & B", editor.EditValue(context, null, "A & B"));
    }

    [Fact]
    public void NotBindsTighterThanAndThanOr()
    {
        // If | bound tighter than &, this would read (A | B) & C and be False with only A true.
        Assert.Equal("True", Test("A | B & C", "A"));
        // Likewise, A & (B | C) would be False with only C true.
        Assert.Equal("True", Test("A & B | C", "C"));
        Assert.Equal("False", Test("!A & B", "A"));
        Assert.Equal("True", Test("!!A", "A"));
    }

    [Fact]
    public void ParenthesesGroup()
    {
        // Parentheses override precedence: unlike A | B & C, this is False with only A true.
        Assert.Equal("False", Test("(A | B) & C", "A"));
        // The ! applies to the whole group, so !(A & B) is True with only A true, where !A & B
        // would be False.
        Assert.Equal("True", Test("!(A & B)", "A"));
        // Spaces around tokens and brackets are ignored.
        Assert.Equal("True", Test(" ( ( A ) ) ", "A"));
    }

    [Fact]
    public void UnknownOrMalformedEquationReported()
    {
        // D is only a test token and not one of the known tokens, so parsing fails.
        Assert.Equal("Unknown token 'D'", Test("A & D", "D"));
        // An operator with nothing after it reports a missing token, and so does empty input; a
        // stray bracket, token or operator is named in the message.
        Assert.Equal("Missing token", Test(""));
        Assert.Equal("Missing token", Test("A &"));
        Assert.Equal("Missing ')'", Test("(A | B"));
        Assert.Equal("Unexpected ')'", Test("A)"));
        Assert.Equal("Unexpected 'B'", Test("A B"));
        Assert.Equal("Unexpected '&'", Test("!&A"));
    }
}
