/*
 * xUnit tests that drive DialogAuditionForm through its private fields and event handlers by
 * reflection. Each test writes two dialog pak records into a temp folder and loads both with
 * AddDialogPak. It then shows the form and pumps messages before clicking on nodes. The playback
 * test points PostBuildDirectory at that folder and reads back the command strings logged to the
 * file named by WINMM_LOG.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuestEditor;
using Xunit;

// The dialog audition tool, driven through DialogAuditionForm's own handlers.
public class DialogAuditionTests
{
    const string Pak1 =
        "templateName,database\\Templates\\DialogPak.tpl,\n" +
        "dialogTextTag1,XT1Q1_ANSWER_1,\n" +
        "dialogSoundFile1,Sounds\\X1R2A_ACKNOWLEDGE_1_09.mp3,\n" +
        "dialogSoundVolume1,20,\n" +
        "dialogSoundVolume2,20,\n" +
        "defaultDialogTextTag,XT1Q1_DEFAULT,\n";
    const string Pak2 =
        "templateName,database\\Templates\\DialogPak.tpl,\n" +
        "dialogTextTag3,XT2Q1_GREETING,\n";

    /// <summary>
    /// The names must match DialogAuditionForm's private members exactly. After a rename, GetField
    /// returns null and the GetValue call throws a NullReferenceException.
    /// </summary>
    static T Get<T>(Form form, string field)
    {
        return (T)typeof(DialogAuditionForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static void Call(Form form, string handler, EventArgs e)
    {
        typeof(DialogAuditionForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e });
    }

    static void InForm(Action<DialogAuditionForm, string> test)
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "q1_dialog.dbr"), Pak1);
        File.WriteAllText(Path.Combine(dir, "q2_dialog.dbr"), Pak2);
        DialogAuditionForm form = new DialogAuditionForm();
        try
        {
            form.AddDialogPak(Path.Combine(dir, "q1_dialog.dbr"));
            form.AddDialogPak(Path.Combine(dir, "q2_dialog.dbr"));
            form.Show();
            // DoEvents lets the shown form process its pending messages, so node Bounds hold real
            // values before Click hit-tests them.
            Application.DoEvents();
            test(form, dir);
        }
        finally
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }
    }

    // Clicks a node as a person does: MouseDown stores the point, Click hit-tests it.
    static void Click(DialogAuditionForm form, string tree, int index)
    {
        TreeNode node = Get<TreeView>(form, tree + "TreeView").Nodes[index];
        // An offset of two pixels from the node's top-left corner keeps the point inside its
        // bounds.
        Call(form, tree + "TreeView_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
        Call(form, tree + "TreeView_Click", EventArgs.Empty);
    }

    [Fact]
    public void PaksListByNameAndTheirValidLinesList()
    {
        InForm((form, dir) =>
        {
            TreeView paks = Get<TreeView>(form, "dialogPakTreeView");
            Assert.Equal(new[] { "q1_dialog.dbr", "q2_dialog.dbr" }, paks.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Click(form, "dialogPak", 0);
            TreeView lines = Get<TreeView>(form, "dialogLinesTreeView");
            // Line 2 has only a volume, so it is not valid and not listed.
            Assert.Equal(new[] { "XT1Q1_ANSWER_1", "XT1Q1_DEFAULT" }, lines.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Click(form, "dialogPak", 1);
            Assert.Equal(new[] { "XT2Q1_GREETING" }, lines.Nodes.Cast<TreeNode>().Select(n => n.Text));
        });
    }

    [Fact]
    public void SelectedLineShowsItsTagAndSound()
    {
        InForm((form, dir) =>
        {
            Click(form, "dialogPak", 0);
            Click(form, "dialogLines", 0);
            Assert.Equal("XT1Q1_ANSWER_1", Get<TextBox>(form, "textTagTextBox").Text);
            Assert.Equal("Sounds\\X1R2A_ACKNOWLEDGE_1_09.mp3", Get<TextBox>(form, "soundFileTextBox").Text);
        });
    }

    [Fact]
    public void PlayPausePlayStopSendTheMciStrings()
    {
        string ini = Path.Combine(Path.GetDirectoryName(typeof(DialogAuditionForm).Assembly.Location), "QuestEditor.ini");
        string settings = File.ReadAllText(ini);
        try
        {
            InForm((form, dir) =>
            {
                // Play finds Settings\<sound file> two folders above the post-build folder.
                File.WriteAllText(ini, "PostBuildDirectory=" + dir.Replace('/', '\\') + "\\Build\\Post\n");
                string log = Path.Combine(dir, "mci.log");
                Environment.SetEnvironmentVariable("WINMM_LOG", log);
                Click(form, "dialogPak", 0);
                Click(form, "dialogLines", 0);
                // Play, pause, play, stop, play: the third press resumes, and the last press
                // reopens the clip because stop closed it.
                foreach (string handler in new[] { "playPauseButton_Click", "playPauseButton_Click", "playPauseButton_Click", "stopButton_Click", "playPauseButton_Click" })
                {
                    Call(form, handler, EventArgs.Empty);
                }
                string clip = "X1R2A_ACKNOWLEDGE_1_09.mp3";
                string open = "open \"" + dir + "/Settings/Sounds/" + clip + "\" type mpegvideo alias " + clip;
                // The alias is the clip's file name, stop is followed by close, and both plays
                // start from 0.
                Assert.Equal(new[] { open, "play " + clip + " from 0", "pause " + clip, "resume " + clip, "stop " + clip, "close " + clip, open, "play " + clip + " from 0" }, File.ReadAllLines(log));
            });
        }
        finally
        {
            // Cleared and restored in finally, so later tests neither log nor see this ini.
            Environment.SetEnvironmentVariable("WINMM_LOG", null);
            File.WriteAllText(ini, settings);
        }
    }
}
