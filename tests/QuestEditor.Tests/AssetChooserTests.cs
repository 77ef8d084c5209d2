using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using QuestEditor;
using Xunit;

public class AssetChooserTests : IDisposable
{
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
            lines.Add(node is DirectoryTreeNode ? "D " + ((DirectoryTreeNode)node).FileName + ":" + node.Text : "F " + ((FileTreeNode)node).FileName + ":" + node.Text);
        }
        return string.Join(", ", lines);
    }

    [Fact]
    public void TabListsTheDatabaseAndAModReRootsIt()
    {
        AssetChooserTab tab = new AssetChooserTab(root + "/", new Form1());
        Assert.Equal("D records:records, D records/items:items, F records/items/sword.dbr:sword.dbr, F records/hat.dbr:hat.dbr, F top.txt:top.txt", Listing(tab));
        Assert.Equal(DockStyle.Fill, tab.GetDirectoryTreeView().Dock);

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
        dialog.NewTabName = "Items";
        Assert.True(ok.Enabled);
        Assert.Equal(DialogResult.OK, ok.DialogResult);
        dialog.NewTabName = "";
        Assert.False(ok.Enabled);
    }
}
