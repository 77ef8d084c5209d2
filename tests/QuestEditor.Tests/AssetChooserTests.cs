/*
 * xUnit tests for the asset chooser. Each test builds a throw-away game folder under the temp
 * directory, holding a Database tree and one CustomMaps mod, and Dispose deletes it. The tab tests
 * read the directory tree back as a flat listing. The form tests write a QuestEditor.ini beside
 * the assembly that points at that folder, add a tab through the main window, then drive a
 * property editor or the mod menu against it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuestEditor;
using Xunit;

public class AssetChooserTests : IDisposable
{
    /// <summary>
    /// A fresh GUID-named root for each test instance keeps tests from sharing files.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "asset-" + Guid.NewGuid().ToString("N"));

    public AssetChooserTests()
    {
        foreach (string file in new[] { "Database/records/items/sword.dbr", "Database/records/hat.dbr", "Database/top.txt", "CustomMaps/MyMod/maps/town.map" })
        {
            string path = Path.Combine(root, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "");
        }
    }

    public void Dispose()
    {
        Directory.Delete(root, true);
    }

    /// <summary>
    /// Depth-first with each parent before its children, the order the listing assertions spell
    /// out.
    /// </summary>
    static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
    {
        foreach (TreeNode node in nodes)
        {
            yield return node;
            foreach (TreeNode child in All(node.Nodes))
            {
                yield return child;
            }
        }
    }

    // Each node as "D path" or "F path", the tree's order with the children's depth.
    static string Listing(AssetChooserTab tab)
    {
        List<string> lines = new List<string>();
        foreach (TreeNode node in All(tab.GetDirectoryTreeView().Nodes))
        {
            // FileName is relative to the Database folder, or to the mod's folder, and uses
            // forward slashes; Text is the node's label.
            lines.Add(node is DirectoryTreeNode ? "D " + ((DirectoryTreeNode)node).FileName + ":" + node.Text : "F " + ((FileTreeNode)node).FileName + ":" + node.Text);
        }
        return string.Join(", ", lines);
    }

    [Fact]
    public void TabListsTheDatabaseAndAModReRootsIt()
    {
        // The root ends in a slash here. The next test passes it without one, and both see the
        // same tree.
        AssetChooserTab tab = new AssetChooserTab(root + "/", new Form1());
        // Folders come before files at each level: items precedes hat.dbr inside records, although
        // "hat" sorts first alphabetically.
        Assert.Equal("D records:records, D records/items:items, F records/items/sword.dbr:sword.dbr, F records/hat.dbr:hat.dbr, F top.txt:top.txt", Listing(tab));
        Assert.Equal(DockStyle.Fill, tab.GetDirectoryTreeView().Dock);

        // A mod name re-roots the view at CustomMaps/<name>. An empty name returns to Database,
        // and an unknown mod leaves the tree empty.
        tab.InitializeFileView("MyMod");
        Assert.Equal("D maps:maps, F maps/town.map:town.map", Listing(tab));
        tab.InitializeFileView("");
        Assert.StartsWith("D records:records", Listing(tab));
        tab.InitializeFileView("NoSuchMod");
        Assert.Equal("", Listing(tab));
    }

    [Fact]
    public void SelectedAssetFileIsEmptyForAFolder()
    {
        AssetChooserTab tab = new AssetChooserTab(root, new Form1());
        TreeView tree = tab.GetDirectoryTreeView();
        Assert.Equal("", tab.GetSelectedAssetFile());
        // Nodes[0] is records, its first child is the items folder, and that folder's first child
        // is sword.dbr.
        tree.SelectedNode = tree.Nodes[0].Nodes[0];
        Assert.Equal("", tab.GetSelectedAssetFile());
        tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
        Assert.Equal("records/items/sword.dbr", tab.GetSelectedAssetFile());
    }

    [Fact]
    public void AddTabDialogTakesOkOnlyWithAName()
    {
        AddAssetChooserTab dialog = new AddAssetChooserTab();
        Button ok = (Button)dialog.Controls.Find("okButton", true)[0];
        Assert.False(ok.Enabled);
        // OK follows NewTabName: enabled for a non-empty name, and disabled again for an empty
        // one.
        dialog.NewTabName = "Items";
        Assert.True(ok.Enabled);
        Assert.Equal(DialogResult.OK, ok.DialogResult);
        dialog.NewTabName = "";
        Assert.False(ok.Enabled);
    }

    /// <summary>
    /// A bare ITypeDescriptorContext for UITypeEditor.EditValue. Only Instance carries data: the
    /// action being edited.
    /// </summary>
    internal class Context : ITypeDescriptorContext
    {
        public object Instance { get; set; }
        public IContainer Container { get { return null; } }
        public PropertyDescriptor PropertyDescriptor { get { return null; } }
        public void OnComponentChanged() { }
        public bool OnComponentChanging() { return true; }
        public object GetService(Type serviceType) { return null; }
    }

    // The main window over the test's game folder, with one tab added through its add button.
    void WithForm(Action<Form1, AssetChooserTab> test)
    {
        // The ini beside the test assembly is overwritten with the temp root and no saved tabs.
        // The finally block restores it even when the test fails.
        string ini = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "QuestEditor.ini");
        string saved = File.ReadAllText(ini);
        File.WriteAllText(ini, "RootDirectory=" + root + "/\nAssetChooserTabs=\n");
        try
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // Registered before the click so that it is in place when the add dialog opens
                // during the click.
                TokenTests.OnNextDialog<AddAssetChooserTab>(dialog =>
                {
                    dialog.NewTabName = "Items";
                    ((Button)dialog.Controls.Find("okButton", true)[0]).PerformClick();
                });
                ((Button)form.Controls.Find("addNewChooserButton", true)[0]).PerformClick();
                TabControl tabs = (TabControl)form.Controls.Find("assetChooserTabControl", true)[0];
                AssetChooserTab tab = (AssetChooserTab)tabs.SelectedTab;
                Assert.Equal("Items", tab.Text);
                test(form, tab);
            }
        }
        finally
        {
            File.WriteAllText(ini, saved);
        }
    }

    [Fact]
    public unsafe void AssetFieldTakesTheFileSelectedInTheTab()
    {
        WithForm((form, tab) =>
        {
            ManagedActionProperties action = ManagedActionProperties.Spawn(GAME.ConvertString("Action_GiveItem"), form);
            // The editor is fetched through TypeDescriptor, the way a property grid gets it.
            UITypeEditor editor = (UITypeEditor)TypeDescriptor.GetProperties(action)["ItemNormal"].GetEditor(typeof(UITypeEditor));
            Context context = new Context { Instance = action };
            TreeView tree = tab.GetDirectoryTreeView();
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
            // With a file selected in the tab, the editor returns that file's relative path. With
            // a folder selected, it hands back the old value unchanged.
            Assert.Equal("records/items/sword.dbr", editor.EditValue(context, null, "old"));
            tree.SelectedNode = tree.Nodes[0];
            Assert.Equal("old", editor.EditValue(context, null, "old"));
        });
    }

    [Fact]
    public void SelectModListsCustomMapsAndReRootsTheTabs()
    {
        WithForm((form, tab) =>
        {
            // The menu item is a private field, so it is read by reflection.
            MenuItem selectMod = (MenuItem)typeof(Form1).GetField("menuItemSelectMod", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            string mods = null;
            TokenTests.OnNextDialog<ModSelectForm>(dialog =>
            {
                ListBox list = (ListBox)dialog.Controls.Find("modListBox", true)[0];
                mods = string.Join(", ", list.Items.Cast<object>());
                // Index 1 skips the "<None>" entry and picks MyMod.
                list.SelectedIndex = 1;
                ((Button)dialog.Controls.Find("okButton", true)[0]).PerformClick();
            });
            selectMod.PerformClick();
            Assert.Equal("<None>, MyMod", mods);
            // Choosing the mod re-roots the already open tab at that mod's folder.
            Assert.Equal("D maps:maps, F maps/town.map:town.map", Listing(tab));
        });
    }
}
