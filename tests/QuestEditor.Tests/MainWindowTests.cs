/*
 * Drives Form1 the way a user would. It covers new quests, steps and triggers, the property grid,
 * the comment box, moving and deleting steps, closing files, coloured node text and the ini
 * settings. xUnit builds a new instance, and so a new window, for each test, and the constructor
 * reads the ini content before any test writes it. Private members and handlers are reached by
 * reflection, toolbar buttons through a click event built for the named button, and modal prompts
 * are answered through TokenTests.OnNextDialog with the window hidden.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QuestEditor;
using Xunit;

/// <summary>
/// The main window as Program starts it: Form1 shown so that Load runs, driven through its
/// methods and handlers. The ini file beside the program is kept and put back after each test.
/// </summary>
public class MainWindowTests : IDisposable
{
    /// <summary>
    /// QuestEditor.ini sits in the folder of the assembly that defines Form1.
    /// </summary>
    readonly string iniFile = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "QuestEditor.ini");
    readonly string iniContent;
    readonly Form1 form = new Form1();

    public MainWindowTests()
    {
        // null records that no ini file existed, so Dispose deletes any ini file a test creates.
        iniContent = File.Exists(iniFile) ? File.ReadAllText(iniFile) : null;
    }

    public void Dispose()
    {
        // Edited quests would ask to be saved on close: they are dropped first.
        ((System.Collections.ArrayList)Get("openedFiles"))?.Clear();
        form.Close();
        if (iniContent != null) File.WriteAllText(iniFile, iniContent); else File.Delete(iniFile);
    }

    object Get(string field) => typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    /// <summary>
    /// Searches both public and non-public members, so one helper reaches handlers and public
    /// methods alike.
    /// </summary>
    object Call(string method, params object[] args) => typeof(Form1).GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    /// <summary>
    /// Returns the value from the first key=value line for the key; a missing key makes Find return
    /// null, and Substring then throws.
    /// </summary>
    string Setting(string key) => Array.Find(File.ReadAllLines(iniFile), line => line.StartsWith(key + "=")).Substring(key.Length + 1);
    TreeView QuestTree => (TreeView)Get("fileDisplayTreeView");
    TreeView FilesTree => (TreeView)Get("filesTreeView");

    /// <summary>
    /// Raises the toolbar's click handler as if the named button were pressed.
    /// </summary>
    void Toolbar(string button) =>
        Call("mainToolbar_ButtonClick", null, new ToolBarButtonClickEventArgs((ToolBarButton)Get(button)));

    ManagedQuestFile NewQuestWithSteps(int steps)
    {
        // Showing the window runs its Load before any quest is created.
        form.Show();
        Toolbar("newQuestToolbarButton");
        for (int i = 0; i < steps; i++) form.AddNewQuestStep();
        return (ManagedQuestFile)Get("activeFile");
    }

    [Fact]
    public void NewQuestsAreNumberedInTheFilesTree()
    {
        form.Show();
        Call("menuItemNew_Click", null, EventArgs.Empty);
        Toolbar("newQuestToolbarButton");
        // Quests made from the menu and from the toolbar share one count, and the newest one
        // becomes active.
        Assert.Equal(new[] { "New Quest 1", "New Quest 2" }, new[] { FilesTree.Nodes[0].Text, FilesTree.Nodes[1].Text });
        Assert.Same(FilesTree.Nodes[1].Tag, Get("activeFile"));
    }

    [Fact]
    public void StepAndTriggerAreAddedUnderTheSelection()
    {
        NewQuestWithSteps(1);
        TreeNode step = QuestTree.Nodes[0];
        Assert.Equal("New Quest Step - ()", step.Text);
        QuestTree.SelectedNode = step;
        form.AddNewTrigger();

        TreeNode trigger = QuestTree.Nodes[0].Nodes[0];
        Assert.IsType<ManagedTrigger>(trigger.Tag);
        Assert.Equal("New Trigger (Active)", trigger.Text);
        // A new trigger gets Conditions and Actions group nodes, in that order.
        Assert.Equal(new[] { "Conditions", "Actions" }, new[] { trigger.Nodes[0].Text, trigger.Nodes[1].Text });
    }

    [Fact]
    public void QuestNameAndRewardEditInThePropertyGrid()
    {
        NewQuestWithSteps(0);
        object quest = ((PropertyGrid)Get("questEdPropertyGrid")).SelectedObject;
        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(quest);
        properties["QuestName"].SetValue(quest, "Goblin Hunt");
        properties["RewardGoldEpic"].SetValue(quest, 250);
        // Values set through the descriptor bypass the grid, so its change handler is called
        // directly; the handler renames the files-tree node to the quest name.
        Call("questEdPropertyGrid_PropertyValueChanged", null, null);

        Assert.Equal("Goblin Hunt", FilesTree.Nodes[0].Text);
        Assert.Equal(250, ((ManagedQuestFile)quest).RewardGoldEpic);
    }

    [Fact]
    public void CommentBoxWritesToTheSelectedTrigger()
    {
        NewQuestWithSteps(1);
        QuestTree.SelectedNode = QuestTree.Nodes[0];
        form.AddNewTrigger();
        ManagedTrigger trigger = (ManagedTrigger)QuestTree.Nodes[0].Nodes[0].Tag;
        TextBox commentBox = (TextBox)Get("commentTextBox");

        form.OnNodeSingleClick(trigger);
        commentBox.Text = "Fires when the goblin dies";
        // Stores the box text on the object shown. Clearing the selection then disables the box,
        // and selecting the trigger again reloads the text from the trigger itself.
        form.HandleObjectComments(true);
        form.OnNodeSingleClick(null);
        Assert.False(commentBox.Enabled);
        form.OnNodeSingleClick(trigger);

        Assert.Equal("Fires when the goblin dies", trigger.GetComments());
        Assert.Equal("Fires when the goblin dies", commentBox.Text);
    }

    [Fact]
    public void StepMovesUpAndIsDeleted()
    {
        ManagedQuestFile quest = NewQuestWithSteps(2);
        object first = QuestTree.Nodes[0].Tag, second = QuestTree.Nodes[1].Tag;

        QuestTree.SelectedNode = QuestTree.Nodes[1];
        // Moving up swaps the two steps and keeps the moved step selected.
        Toolbar("moveUpToolbarButton");
        Assert.Same(second, QuestTree.Nodes[0].Tag);
        Assert.Same(second, QuestTree.SelectedNode.Tag);

        // The quest removes the step and reports true, but the tree changes only after
        // RefreshFileDisplayView.
        Assert.True(quest.OnNodeDelete(QuestTree.Nodes[0]));
        form.RefreshFileDisplayView();
        Assert.Single(QuestTree.Nodes);
        Assert.Same(first, QuestTree.Nodes[0].Tag);
    }

    [Fact]
    public void RemoveQuestStepMenuItemRemovesOnlyAQuestStep()
    {
        NewQuestWithSteps(2);
        object first = QuestTree.Nodes[0].Tag;
        QuestTree.SelectedNode = QuestTree.Nodes[0];
        form.AddNewTrigger();
        // Hidden so that OnNextDialog<Form>, which takes the first visible form, finds the
        // confirmation box and not the main window.
        form.Hide();

        QuestTree.SelectedNode = QuestTree.Nodes[0].Nodes[0];
        // With a trigger selected, the menu item removes nothing: the step still has its one
        // trigger.
        Call("removeQuestStepMenuItem_Click", null, EventArgs.Empty);
        Assert.Single(QuestTree.Nodes[0].Nodes);

        QuestTree.SelectedNode = QuestTree.Nodes[1];
        // Yes answers the confirmation, and the second step is removed.
        TokenTests.OnNextDialog<Form>(f => f.DialogResult = DialogResult.Yes);
        Call("removeQuestStepMenuItem_Click", null, EventArgs.Empty);
        Assert.Single(QuestTree.Nodes);
        Assert.Same(first, QuestTree.Nodes[0].Tag);
    }

    [Fact]
    public void ClosingAnUneditedFileAsksNothingAndAnUnsavableEditedFileStaysOpen()
    {
        ManagedQuestFile quest = NewQuestWithSteps(0);
        // An unedited quest closes without a prompt, returns None and leaves both trees empty.
        Assert.Equal(DialogResult.None, form.CloseQuestEditorFile(quest));
        Assert.Empty(FilesTree.Nodes);
        Assert.Empty(QuestTree.Nodes);

        quest = NewQuestWithSteps(1);
        // Adding a step marks the quest edited, and this folder is never created. Saving after the
        // Yes answer therefore fails, and close returns Cancel with the quest still listed.
        quest.Filename = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "quest.qst");
        form.Hide();
        TokenTests.OnNextDialog<Form>(f => f.DialogResult = DialogResult.Yes);
        Assert.Equal(DialogResult.Cancel, form.CloseQuestEditorFile(quest));
        Assert.Same(quest, FilesTree.Nodes[0].Tag);
    }

    [Fact]
    public void MarkupRangesAreTakenOutOfTheNodeText()
    {
        TreeNodeFontFlexible node = new TreeNodeFontFlexible("Give {R25} gold to {Bthe smith}", 10, 10);
        // Each coloured run loses its braces and letter: {R25} becomes 25 at index 5 with length
        // 2, and {Bthe smith} becomes the smith at index 16 with length 9.
        Assert.Equal("Give 25 gold to the smith", node.Text);
        Assert.Equal(2, node.GetNumberEmphasisRanges());
        ExtendedCharacterRange gold = node.GetEmphasisRange(0), smith = node.GetEmphasisRange(1);
        Assert.Equal(new[] { 5, 2, 'R' }, new[] { gold.First, gold.Length, gold.ColorCode });
        Assert.Equal(new[] { 16, 9, 'B' }, new[] { smith.First, smith.Length, smith.ColorCode });

        // Braces without a colour letter or without an end are plain text.
        TreeNodeFontFlexible plain = new TreeNodeFontFlexible("{X1} and {R2", 7, 7);
        Assert.Equal("{X1} and {R2", plain.Text);
        Assert.Equal(0, plain.GetNumberEmphasisRanges());

        // The plain run between two coloured runs, a single space, keeps its width.
        using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(1, 1))
        using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
        {
            // The private measuring method is called on the quest tree, which is itself a
            // TreeViewFontFlexible, with a lone space as the text.
            object width = typeof(TreeViewFontFlexible).GetMethod("MeasureCorrectedTextWidth", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(QuestTree, new object[] { graphics, QuestTree.Font, 200f, 20f, " " });
            Assert.True((float)width > 0);
        }
    }

    [Fact]
    public void SettingsKeepTabsAndTokenFile()
    {
        string root = Path.Combine(Path.GetTempPath(), "QuestEditorTests_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root);
        try
        {
            // Written before Show, because the window reads the ini file during Load.
            File.WriteAllLines(iniFile, new[] { "RootDirectory=" + root, "TokenFile=a.bin", "LastOpenDirectory=" + root, "AssetChooserTabs=Maps|Sounds" });
            form.Show();
            TabControl tabs = (TabControl)Get("assetChooserTabControl");
            Assert.Equal(new[] { "Maps", "Sounds" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text });
            Assert.Equal("a.bin", form.TokenFile);
            // The root directory is kept with a trailing separator.
            Assert.Equal(root + Path.DirectorySeparatorChar, Get("baseDirectory"));

            tabs.TabPages.RemoveAt(0);
            // A new tab goes after the remaining ones, so the saved order is Sounds, then Models.
            Call("AddNewAssetChooserTab", "Models");
            form.TokenFile = "b.bin";
            form.SaveIniFile();

            Assert.Equal("Sounds|Models", Setting("AssetChooserTabs"));
            Assert.Equal("b.bin", Setting("TokenFile"));
            // The root is saved without the separator it gained on load.
            Assert.Equal(root, Setting("RootDirectory"));
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }
}
