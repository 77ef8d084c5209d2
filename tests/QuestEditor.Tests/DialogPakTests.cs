/*
 * xUnit tests for ManagedDialogPak. A valid pak's lines come back as tree nodes carrying their
 * data, and files the reader rejects list nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuestEditor;
using Xunit;

// The dialog pak reader: a pak file's lines, listed in a tree.
public class DialogPakTests
{
    // Reads the file into a tree, closing (and counting) any message box the reader shows.
    static TreeNode[] List(string text, out int boxes)
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, text);
        int shown = 0;
        // On each idle tick every open form is closed and counted, so a modal message box from the
        // reader cannot block the test.
        EventHandler close = (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().ToArray()) { shown++; f.Close(); } };
        Application.Idle += close;
        try
        {
            var pak = new ManagedDialogPak();
            pak.SerializeFile(file);
            using (var tree = new TreeView())
            {
                // The "old" node shows that exporting clears the tree first.
                tree.Nodes.Add("old");
                pak.ExportDialogList(tree);
                boxes = shown;
                return tree.Nodes.Cast<TreeNode>().ToArray();
            }
        }
        finally
        {
            Application.Idle -= close;
            File.Delete(file);
        }
    }

    [Fact]
    public void APakListsItsLinesWithTheirData()
    {
        int boxes;
        var nodes = List("templateName,database\\Templates\\DialogPak.tpl,\r\n" +
            "defaultDialogTextTag,TAG_DEFAULT,\r\n" +
            "dialog1SoundFile,Sounds\\one.wav,\r\n" +
            "dialog1TextTag,TAG_ONE,\r\n" +
            "dialog2SoundFile,Sounds\\two.wav,,\r\n" +
            "dialog2SoundVolume,20,\r\n" +
            "dialog3TextTag,,\r\n", out boxes);
        Assert.Equal(0, boxes);
        Assert.Equal(new[] { "TAG_ONE", "Sounds\\two.wav", "TAG_DEFAULT" }, nodes.Select(n => n.Text));
        var one = (ManagedDialogLine)nodes[0].Tag;
        var two = (ManagedDialogLine)nodes[1].Tag;
        Assert.Equal("Sounds\\one.wav", one.SoundFile);
        Assert.Equal(20f, two.SoundVolume);
    }

    [Fact]
    public void AFileThatIsNoDialogPakListsNone()
    {
        int boxes;
        // A Quest template is read without a message box but yields no lines.
        Assert.Empty(List("templateName,database\\Templates\\Quest.tpl,\r\ndialog1TextTag,TAG_ONE,\r\n", out boxes));
        Assert.Equal(0, boxes);
        // A first line with no template field cannot be read: the reader says so.
        Assert.Empty(List("hello\r\ndialog1TextTag,TAG_ONE,\r\n", out boxes));
        Assert.Equal(1, boxes);
    }
}
