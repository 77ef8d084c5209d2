/*
 * Tests quest files both through the main window and on their own. A quest built in code is saved
 * and opened again, a bad save path or a damaged file fails, a copied action pastes into another
 * trigger, and printing spreads the tree's lines over pages. Private fields and click handlers are
 * reached by reflection, and tree nodes are found by the object in their tag through the window's
 * ReselectEmbeddedTreeNode. NewWindow shows the window and creates a quest file; the tests fill it
 * and pass it to OnSelectActiveDocument so the tree shows it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuestEditor;
using Xunit;

// Save, Open, Copy and Paste and Print, through the main window and the
// quest file as the program joins them.
public unsafe class FileTests
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    static object Get(object target, string field) { return target.GetType().GetField(field, Private).GetValue(target); }
    /// <summary>
    /// Invokes a private event handler with a null sender and empty arguments, as a click would.
    /// </summary>
    static void Call(object target, string method) { target.GetType().GetMethod(method, Private).Invoke(target, new object[] { null, EventArgs.Empty }); }

    static Form1 NewWindow()
    {
        Form1 window = new Form1();
        window.Show();
        window.CreateNewQuestFile();
        return window;
    }

    static ManagedQuestFile Active(Form1 window) { return (ManagedQuestFile)Get(window, "activeFile"); }
    static TreeView QuestTree(Form1 window) { return (TreeView)Get(window, "fileDisplayTreeView"); }

    static TreeNode Node(Form1 window, object tag)
    {
        // Looks up the node in the quest tree that is tagged with the given object.
        return window.ReselectEmbeddedTreeNode(QuestTree(window), tag);
    }

    static TreeNode Group(Form1 window, ManagedTrigger trigger, string group)
    {
        // A trigger's node holds group nodes named Conditions and Actions; First throws if the
        // name is not there.
        return Node(window, trigger).Nodes.Cast<TreeNode>().First(node => node.Text == group);
    }

    static void Select(Form1 window, TreeNode node) { QuestTree(window).SelectedNode = node; }

    // Every public property of the element, in declaration order, and its comment.
    static object[] Fields(ManagedUIElement element)
    {
        // Two objects of the same type give arrays that compare element by element, with the
        // comment appended last.
        return element.GetType().GetProperties().Select(property => property.GetValue(element)).Concat(new object[] { element.GetComments() }).ToArray();
    }

    static ManagedQuestFile MakeQuest(out ManagedTrigger first, out ManagedTrigger second)
    {
        // Sets fields and comments on the quest, a step, a trigger, a condition and actions, so
        // the reload test covers each level.
        ManagedQuestFile quest = new ManagedQuestFile(null);
        quest.QuestName = "The lost ring";
        quest.RewardGoldEpic = 250;
        quest.RewardItemTagLegendary = "records/ring.dbr";
        quest.RewardAttr = 2;
        ManagedQuestStep step = quest.AddNewQuestStep();
        step.Name = "Find the ring";
        step.QuestStepDescription = "Search the cave";
        step.SetComments("first step");
        first = step.AddNewTrigger();
        first.Name = "Enter cave";
        first.Ratchet = true;
        first.SetComments("entry");
        // The number picks the kind to spawn, and the cast throws if index 2 gives any other kind;
        // the same holds for 11 and 51 below.
        var herd = (ConditionProperties_KillCreatureHerd)first.SpawnCondition(null, 2);
        herd.CreatureDatabaseRecord = "records/bat.dbr";
        herd.Number = 5;
        herd.Not = true;
        herd.SetComments("bats");
        var give = (ActionProperties_GiveItem)first.SpawnAction(null, 11);
        give.ItemEpic = "records/sword.dbr";
        give.NumEpic = 2;
        give.RegionNumber = 3;
        give.TitleTag = "tagReward";
        give.DelayTime = 0.5f;
        give.SetComments("reward");
        var counter = (ActionProperties_CounterUpdate)first.SpawnAction(null, 51);
        counter.Mode = "-";
        counter.Value = 4;
        ManagedQuestStep last = quest.AddNewQuestStep();
        last.Name = "Return";
        second = last.AddNewTrigger();
        // The second step's trigger is made inactive and left with no conditions or actions, so
        // the loop also compares empty lists.
        second.Active = false;
        return quest;
    }

    [Fact]
    public void SavedQuestOpensAgainFieldForField()
    {
        ManagedTrigger first, second;
        ManagedQuestFile quest = MakeQuest(out first, out second);
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".qst");
        quest.Filename = path;
        Assert.True(quest.Save());
        // A successful save clears the edited flag.
        Assert.False(quest.HasBeenEditted());

        Form1 window = NewWindow();
        try
        {
            // Opening through the window makes the loaded quest its active file, which is read
            // back from the private field.
            window.OpenQuestEditorFile(path);
            ManagedQuestFile opened = Active(window);

            Assert.Equal(path, opened.Filename);
            Assert.Equal(Fields(quest), Fields(opened));
            for (int s = 0; s < 2; s++)
            {
                ManagedQuestStep step = quest.GetQuestStepAtIdx(s), openedStep = opened.GetQuestStepAtIdx(s);
                Assert.Equal(Fields(step), Fields(openedStep));
                // Triggers are taken from the opened tree, so the check also shows that the tree
                // was rebuilt from the loaded steps.
                TreeNode triggerNode = Node(window, openedStep).Nodes[0];
                ManagedTrigger trigger = s == 0 ? first : second, openedTrigger = (ManagedTrigger)triggerNode.Tag;
                Assert.Equal(Fields(trigger), Fields(openedTrigger));
                Assert.Equal(trigger.GetConditionCount(), openedTrigger.GetConditionCount());
                Assert.Equal(trigger.GetActionCount(), openedTrigger.GetActionCount());
                for (int c = 0; c < trigger.GetConditionCount(); c++)
                {
                    Assert.Equal(Fields(trigger.GetCondition(c)), Fields(openedTrigger.GetCondition(c)));
                }
                for (int a = 0; a < trigger.GetActionCount(); a++)
                {
                    Assert.Equal(Fields(trigger.GetAction(a)), Fields(openedTrigger.GetAction(a)));
                }
            }
            // The first trigger's Actions group lists both the give-item action and the counter
            // action, which makes 2 nodes.
            Assert.Equal(2, Group(window, (ManagedTrigger)Node(window, opened.GetQuestStepAtIdx(0)).Nodes[0].Tag, "Actions").Nodes.Count);
        }
        finally
        {
            window.Dispose();
            File.Delete(path);
        }
    }

    [Fact]
    public void SaveToAFolderThatCannotBeWrittenFailsAndOpenOfANonQuestKeepsNothing()
    {
        ManagedQuestFile quest = new ManagedQuestFile(null);
        // The random folder and its missing child are never created, so Save has nowhere to write
        // and returns false.
        quest.Filename = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "missing", "quest.qst");
        string notAQuest = Path.GetTempFileName();
        File.WriteAllText(notAQuest, "not a quest");

        Assert.False(quest.Save());
        // Plain text is not a quest, so Load returns false on it.
        Assert.False(new ManagedQuestFile(null).Load(notAQuest));

        // A number field too large for its type is a damaged file too.
        ((ActionProperties_GiveMoney)quest.AddNewQuestStep().AddNewTrigger().SpawnAction(null, 12)).MoneyNormal = 12345;
        quest.Filename = notAQuest;
        Assert.True(quest.Save());
        // Code page 28591 maps each byte to one char and back, so only the replaced run changes
        // when the file is rewritten.
        System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding(28591);
        // The byte before each digit run is its length: 5 for 12345 and 11 for 99999999999, which
        // is beyond the range of int. The prefix therefore still matches its digits, and only the
        // number's size is wrong.
        File.WriteAllBytes(notAQuest, latin1.GetBytes(latin1.GetString(File.ReadAllBytes(notAQuest)).Replace("\u000512345", "\u000b99999999999")));
        Assert.False(new ManagedQuestFile(null).Load(notAQuest));
        File.Delete(notAQuest);
    }

    [Fact]
    public void CopiedActionPastesAsAnEqualSeparateActionAndOnlyIntoItsKind()
    {
        Form1 window = NewWindow();
        try
        {
            ManagedQuestFile quest = Active(window);
            ManagedQuestStep step = quest.AddNewQuestStep();
            ManagedTrigger from = step.AddNewTrigger(), to = step.AddNewTrigger();
            var give = (ActionProperties_GiveMoney)from.SpawnAction(null, 12);
            give.MoneyNormal = 40;
            give.LocationTag = "tagInn";
            give.SetComments("copied");
            from.SpawnCondition(null, 0);
            window.OnSelectActiveDocument(quest);

            // Selecting the action's node makes it what Copy takes.
            Select(window, Node(window, give));
            Call(window, "menuItemCopy_Click");
            // Pasting an action onto a Conditions group is ignored, so the condition count stays
            // 0.
            Select(window, Group(window, to, "Conditions"));
            Call(window, "menuItemPaste_Click");
            Assert.Equal(0, to.GetConditionCount());

            Select(window, Group(window, to, "Actions"));
            Call(window, "menuItemPaste_Click");
            Assert.Equal(1, to.GetActionCount());
            var pasted = (ActionProperties_GiveMoney)to.GetAction(0);
            Assert.Equal(Fields(give), Fields(pasted));
            // Paste makes a new underlying action instead of sharing the copied one, so changing
            // the pasted one below leaves the source at 40.
            Assert.True(give.GetBaseAction() != pasted.GetBaseAction());
            pasted.MoneyNormal = 1;
            Assert.Equal(40, give.MoneyNormal);
            // Paste also marks the quest as edited.
            Assert.True(quest.HasBeenEditted());
        }
        finally
        {
            window.Dispose();
        }
    }

    [Fact]
    public void PrintDrawsEveryNodeInTreeOrderOverAsManyPagesAsItNeeds()
    {
        Form1 window = NewWindow();
        try
        {
            ManagedQuestFile quest = Active(window);
            // Thirty steps, each with one trigger and one action of kind 0, give enough lines to
            // need more than one page.
            for (int i = 0; i < 30; i++)
            {
                ManagedQuestStep step = quest.AddNewQuestStep();
                step.Name = "Step " + i;
                step.AddNewTrigger().SpawnAction(null, 0);
            }
            quest.GetQuestStepAtIdx(0).SetComments("start here");
            window.OnSelectActiveDocument(quest);

            ArrayList lines = window.GetPrintLines();
            // Each step prints five lines: the step, its trigger, the Conditions and Actions
            // headers, and the action. Step 29 therefore starts at 29 × 5 = 145.
            Assert.Equal(30 * 5, lines.Count);
            // A step's comment follows its text after two slashes.
            Assert.Equal("Step 0 - ()  // start here", lines[0]);
            Assert.Equal("    New Trigger (Active)", lines[1]);
            Assert.Equal("        Conditions", lines[2]);
            Assert.StartsWith("            Bestow trigger token", (string)lines[4]);
            Assert.StartsWith("Step 29", (string)lines[145]);

            PrintDocument document = window.CreatePrintDocument();
            // OnBeginPrint and OnPrintPage are protected; calling them raises BeginPrint and
            // PrintPage as a real print run would, with no printer needed.
            typeof(PrintDocument).GetMethod("OnBeginPrint", Private).Invoke(document, new object[] { new PrintEventArgs() });
            int pages = 0;
            PrintPageEventArgs page;
            do
            {
                using (Bitmap paper = new Bitmap(850, 1100))
                using (Graphics graphics = Graphics.FromImage(paper))
                {
                    // Each page has a 650 by 900 margin area inside an 850 by 1100 sheet.
                    page = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), new PageSettings());
                    typeof(PrintDocument).GetMethod("OnPrintPage", Private).Invoke(document, new object[] { page });
                    pages++;
                }
            }
            while (page.HasMorePages && pages < 100);
            float lineHeight;
            using (Bitmap paper = new Bitmap(1, 1)) using (Graphics graphics = Graphics.FromImage(paper)) lineHeight = window.Font.GetHeight(graphics);
            // Lines per page is floor(900 / line height) for the window's font. With a height of
            // 15, for example, that is 60 per page, and 150 lines take ceil(2.5) = 3 pages.
            Assert.Equal((int)Math.Ceiling(lines.Count / Math.Floor(900 / lineHeight)), pages);
            Assert.True(pages > 1);
        }
        finally
        {
            window.Dispose();
        }
    }
}
