/*
 * Covers trigger tokens: the token file kept by ManagedTokenList, finding and clearing a token's
 * uses in quests, and the forms that add, pick and remove tokens. Quest builds a one-trigger quest
 * whose condition and action both name a token, and QuestFolder saves several such quests with a
 * token file to search. Forms are driven by calling their private Load and click handlers by
 * reflection. OnNextDialog answers the modal dialogs those handlers open, so nothing waits for a
 * user.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuestEditor;
using Xunit;

public class TokenTests
{
    static string TempDir()
    {
        // A fresh folder per call keeps each test's files apart.
        string dir = Path.Combine(Path.GetTempPath(), "tokens-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static int IndexOf<T>(Func<int, object> spawn)
    {
        // Spawns each index in turn and returns the first whose object is a T, so tests need not
        // hard-code the index of a kind.
        for (int i = 0; ; i++)
        {
            if (spawn(i) is T)
            {
                return i;
            }
        }
    }

    /// <summary>
    /// A quest with one OwnsTriggerToken condition and one BestowTriggerToken action naming the
    /// token, saved to fileName when one is given.
    /// </summary>
    static ManagedQuestFile Quest(string token, string fileName, out ConditionProperties_OwnsTriggerToken owns, out ActionProperties_BestowTriggerToken bestow)
    {
        ManagedQuestFile quest = new ManagedQuestFile(null);
        ManagedTrigger trigger = quest.AddNewQuestStep().AddNewTrigger();
        owns = (ConditionProperties_OwnsTriggerToken)trigger.SpawnCondition(null, IndexOf<ConditionProperties_OwnsTriggerToken>(i => ManagedConditionProperties.Spawn(i, null)));
        bestow = (ActionProperties_BestowTriggerToken)trigger.SpawnAction(null, IndexOf<ActionProperties_BestowTriggerToken>(i => ManagedActionProperties.Spawn(i, null)));
        owns.Token = token;
        bestow.Token = token;
        // With no file name, the quest stays in memory only.
        if (fileName != null)
        {
            quest.Filename = fileName;
            Assert.True(quest.Save());
        }
        return quest;
    }

    static string[] Tokens(string tokenFile)
    {
        // A new list reads the file, so this shows what was written to disk rather than what an
        // existing list holds.
        ManagedTokenList list = new ManagedTokenList(new FileInfo(tokenFile));
        return Enumerable.Range(0, list.GetTokenCount()).Select(list.GetToken).ToArray();
    }

    [Fact]
    public void TokenFileIsWrittenOnEachChangeAndReadBack()
    {
        string file = Path.Combine(TempDir(), "tokens.bin");
        ManagedTokenList list = new ManagedTokenList(new FileInfo(file));
        Assert.Equal(0, list.GetTokenCount());

        list.AddNewToken("Gold");
        list.AddNewToken("Key");
        // A second Gold is not stored twice.
        list.AddNewToken("Gold");
        Assert.Equal(new[] { "Gold", "Key" }, Tokens(file));

        list.RemoveToken("Gold");
        // Removing a token rewrites the file as well.
        Assert.Equal(new[] { "Key" }, Tokens(file));
    }

    [Fact]
    public void QuestTokenUsesAreFoundAndCleared()
    {
        ConditionProperties_OwnsTriggerToken owns;
        ActionProperties_BestowTriggerToken bestow;
        ManagedQuestFile quest = Quest("Gold", null, out owns, out bestow);
        Assert.True(quest.ContainsToken("Gold"));
        Assert.False(quest.ContainsToken("Key"));

        // Clearing sets both token fields to the empty string and marks the quest edited.
        quest.RemoveTokenReferences("Gold");
        Assert.False(quest.ContainsToken("Gold"));
        Assert.Equal("", owns.Token);
        Assert.Equal("", bestow.Token);
        Assert.True(quest.HasBeenEditted());
    }

    [Fact]
    public void HandleTokenSelectionSetsTheTokenOfATokenConditionOrAction()
    {
        ConditionProperties_OwnsTriggerToken owns;
        ActionProperties_BestowTriggerToken bestow;
        ManagedQuestFile quest = Quest("", null, out owns, out bestow);

        // The same call sets the token on a condition or on an action.
        quest.HandleTokenSelection(owns, "Gold");
        quest.HandleTokenSelection(bestow, "Key");
        Assert.Equal("Gold", owns.Token);
        Assert.Equal("Key", bestow.Token);
    }

    /// <summary>
    /// A token file among saved quests: two below its folder use Gold, one does not.
    /// </summary>
    static string QuestFolder()
    {
        string dir = TempDir();
        Directory.CreateDirectory(Path.Combine(dir, "town"));
        ConditionProperties_OwnsTriggerToken owns;
        ActionProperties_BestowTriggerToken bestow;
        // a.qst and town/b.qst use Gold and c.qst uses Key, while notes.txt contains the word Gold
        // without being a quest.
        Quest("Gold", Path.Combine(dir, "a.qst"), out owns, out bestow);
        Quest("Gold", Path.Combine(dir, "town", "b.qst"), out owns, out bestow);
        Quest("Key", Path.Combine(dir, "c.qst"), out owns, out bestow);
        File.WriteAllText(Path.Combine(dir, "notes.txt"), "Gold");
        // The token file lives in the searched folder itself.
        new ManagedTokenList(new FileInfo(Path.Combine(dir, "tokens.bin"))).AddNewToken("Gold");
        return dir;
    }

    static RemoveTokenForm SearchedRemoveForm(string dir)
    {
        RemoveTokenForm form = new RemoveTokenForm();
        form.TheToken = "Gold";
        form.TokenFile = Path.Combine(dir, "tokens.bin");
        // Load is run by hand and then the search, without showing the form.
        Call(form, "RemoveTokenForm_Load", form, EventArgs.Empty);
        Call(form, "SearchDirectoryTree");
        return form;
    }

    static bool UsesGold(string fileName)
    {
        ManagedQuestFile quest = new ManagedQuestFile(null);
        Assert.True(quest.Load(fileName));
        return quest.ContainsToken("Gold");
    }

    [Fact]
    public void RemoveTokenSearchListsExactlyTheQuestFilesUsingTheToken()
    {
        RemoveTokenForm form = SearchedRemoveForm(QuestFolder());

        TreeView tree = Field<TreeView>(form, "tokenFileTreeView");
        // Only the Gold quests are listed, by path relative to the searched folder; c.qst and
        // notes.txt are left out.
        Assert.Equal(new[] { "a.qst", Path.Combine("town", "b.qst") },
                     tree.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray());
        // The bar ends at 5; the folder tree holds five files in all.
        Assert.Equal(5, Field<ProgressBar>(form, "removeTokenProgressBar").Value);
    }

    [Fact]
    public void RemoveTokenClearsTheListedFilesButTheReadOnlyOnesAndCompletes()
    {
        string dir = QuestFolder();
        string readOnly = Path.Combine(dir, "town", "b.qst");
        // A read-only quest cannot be rewritten, so its Gold uses must survive the removal.
        File.SetAttributes(readOnly, FileAttributes.ReadOnly);
        RemoveTokenForm form = SearchedRemoveForm(dir);

        // Closes the dialog the removal shows when it finishes. The form under test is never
        // shown, so it is not the visible form picked.
        OnNextDialog<Form>(f => f.Close());
        Call(form, "removeTokenButton_Click", form, EventArgs.Empty);
        // The removal finishes and counts the one read-only file it skipped; a.qst no longer uses
        // Gold, while b.qst still does.
        Assert.True(form.doCompleteTokenRemove);
        Assert.Equal(1, Field<int>(form, "numberFilesReadOnly"));
        Assert.False(UsesGold(Path.Combine(dir, "a.qst")));
        Assert.True(UsesGold(readOnly));
    }

    [Fact]
    public void AddTokenFormDisablesOkForAnExistingToken()
    {
        string file = Path.Combine(TempDir(), "tokens.bin");
        new ManagedTokenList(new FileInfo(file)).AddNewToken("Gold");
        AddTokenForm form = new AddTokenForm();
        form.TokenFile = file;
        Call(form, "AddTokenForm_Load", form, EventArgs.Empty);
        Button ok = Field<Button>(form, "okButton");

        form.NewToken = "Gold";
        // The key-up handler checks the typed name against the file's tokens: an existing name
        // disables OK, and any other name enables it.
        Call(form, "tokenTextBox_KeyUp", form, new KeyEventArgs(Keys.D));
        Assert.False(ok.Enabled);

        form.NewToken = "Gol";
        Call(form, "tokenTextBox_KeyUp", form, new KeyEventArgs(Keys.Back));
        Assert.True(ok.Enabled);
    }

    /// <summary>
    /// Runs act on the next dialog of type T once it shows.
    /// </summary>
    internal static void OnNextDialog<T>(Action<T> act) where T : Form
    {
        // Declared first so the lambda can unsubscribe itself by name.
        EventHandler idle = null;
        idle = (s, e) =>
        {
            // Idle fires while a modal dialog runs its own message loop, so the check happens once
            // the dialog is up; only a visible form of type T counts.
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (dialog != null)
            {
                // Unsubscribed before act runs, so later idle events and later dialogs are left
                // alone.
                Application.Idle -= idle;
                act(dialog);
            }
        };
        Application.Idle += idle;
    }

    [Fact]
    public void TokenEditorListsAddsAndRemovesTheTokensOfItsFile()
    {
        // The folder's token file already holds Gold.
        string file = Path.Combine(QuestFolder(), "tokens.bin");
        TokenEditorForm form = new TokenEditorForm();
        form.TokenFile = file;
        form.Show();
        ListBox list = Field<ListBox>(form, "tokenListBox");
        Assert.Equal(new[] { "Gold" }, list.Items.Cast<string>());

        // The add dialog returns Key with OK, and the editor writes it to the file and selects it.
        OnNextDialog<AddTokenForm>(f => { f.NewToken = "Key"; f.DialogResult = DialogResult.OK; });
        Call(form, "addButton_Click", form, EventArgs.Empty);
        Assert.Equal(new[] { "Gold", "Key" }, Tokens(file));
        Assert.Equal("Key", form.GetSelectedToken());

        list.SelectedItem = "Gold";
        // Cancelling the remove dialog leaves Gold in the list.
        OnNextDialog<RemoveTokenForm>(f => f.DialogResult = DialogResult.Cancel);
        Call(form, "removeButton_Click", form, EventArgs.Empty);
        Assert.Equal(new[] { "Gold", "Key" }, list.Items.Cast<string>());

        // Running the remove handler and then returning OK makes the editor drop Gold from both
        // the list and the file.
        OnNextDialog<RemoveTokenForm>(f => { Call(f, "removeTokenButton_Click", f, EventArgs.Empty); f.DialogResult = DialogResult.OK; });
        Call(form, "removeButton_Click", form, EventArgs.Empty);
        Assert.Equal(new[] { "Key" }, list.Items.Cast<string>());
        Assert.Equal(new[] { "Key" }, Tokens(file));
        form.Close();
    }

    [Fact]
    public void ToolbarTokenButtonGivesTheChosenTokenToTheSelectedTokenCondition()
    {
        string file = Path.Combine(TempDir(), "tokens.bin");
        new ManagedTokenList(new FileInfo(file)).AddNewToken("Key");
        Form1 window = new Form1();
        window.Show();
        window.CreateNewQuestFile();
        ManagedQuestFile quest = Field<ManagedQuestFile>(window, "activeFile");
        ManagedTrigger trigger = quest.AddNewQuestStep().AddNewTrigger();
        var owns = (ConditionProperties_OwnsTriggerToken)trigger.SpawnCondition(null, IndexOf<ConditionProperties_OwnsTriggerToken>(i => ManagedConditionProperties.Spawn(i, null)));
        window.OnSelectActiveDocument(quest);
        window.TokenFile = file;
        // Selects the condition's node, so the token chosen next goes to it.
        window.ReselectEmbeddedTreeNode(Field<TreeView>(window, "fileDisplayTreeView"), owns);

        OnNextDialog<TokenEditorForm>(f => { Field<ListBox>(f, "tokenListBox").SelectedItem = "Key"; f.DialogResult = DialogResult.OK; });
        // The token editor button opens TokenEditorForm, and choosing Key with OK sets it on the
        // selected condition.
        Call(window, "mainToolbar_ButtonClick", null, new ToolBarButtonClickEventArgs(Field<ToolBarButton>(window, "tokenEditorToolbarButton")));

        Assert.Equal("Key", owns.Token);
        window.Dispose();
    }

    [Fact]
    public void TokenPropertyEditorGivesTheChosenTokenAndKeepsTheOldOneOnCancel()
    {
        string file = Path.Combine(TempDir(), "tokens.bin");
        new ManagedTokenList(new FileInfo(file)).AddNewToken("Key");
        using (Form1 window = new Form1())
        {
            window.TokenFile = file;
            // The action is spawned with the window, and its Token editor is read from the type
            // descriptor as the property grid would read it.
            ManagedActionProperties bestow = ManagedActionProperties.Spawn(IndexOf<ActionProperties_BestowTriggerToken>(i => ManagedActionProperties.Spawn(i, null)), window);
            UITypeEditor editor = (UITypeEditor)TypeDescriptor.GetProperties(bestow)["Token"].GetEditor(typeof(UITypeEditor));
            // The context's Instance is the action being edited.
            AssetChooserTests.Context context = new AssetChooserTests.Context { Instance = bestow };

            OnNextDialog<TokenEditorForm>(f => { Field<ListBox>(f, "tokenListBox").SelectedItem = "Key"; f.DialogResult = DialogResult.OK; });
            // OK gives the selected token, and Cancel keeps the value that was passed in.
            Assert.Equal("Key", editor.EditValue(context, null, "KilledDragon"));
            OnNextDialog<TokenEditorForm>(f => f.DialogResult = DialogResult.Cancel);
            Assert.Equal("KilledDragon", editor.EditValue(context, null, "KilledDragon"));
        }
    }
}
