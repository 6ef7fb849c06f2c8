/*
 * Tests dragging from the browse tree into Create View (tvOutput), along with merging, deleting
 * and importing a DDS. Drop pairs the two drag handlers the way the program does. The tests check
 * which nodes are accepted or refused and that each copied browse node turns gray, then black
 * again once it is removed. Each test uses a fresh Harness, so no tree state carries between
 * tests.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

public class CreateViewTests
{
    // Drags a node onto Create View as the program joins DragEnter and DragDrop, giving the effect.
    static DragDropEffects Drop(Harness h, TreeNode node)
    {
        // The DataObject carries the TreeNode itself, allows every effect and starts at None.
        // DragEnter decides the effect, and only Move goes on to DragDrop, so a refused node
        // changes nothing.
        DragEventArgs e = new DragEventArgs(new DataObject(node), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        h.Call("tvOutput_DragEnter", null, e);
        if (e.Effect == DragDropEffects.Move)
            h.Call("tvOutput_DragDrop", null, e);
        return e.Effect;
    }

    [Fact]
    public void DraggingCopiesFamiliesAndDefinitionsOnceAndGraysThem()
    {
        Harness h = new Harness();
        TreeView tvOutput = h.Get<TreeView>("tvOutput");

        // Dropping a family copies its definitions and grays them in the browse tree.
        Assert.Equal(DragDropEffects.Move, Drop(h, h.Node("tvBrowse", "Weather")));
        Assert.Equal(new[] { "Forecast v1" }, Harness.Texts(h.Node("tvOutput", "Weather").Nodes));
        Assert.Equal(Color.Gray, h.Node("tvBrowse", "Weather", "Forecast v1").ForeColor);

        // Dropping one definition creates its family in Create View with that definition and the
        // family's Messages group.
        Assert.Equal(DragDropEffects.Move, Drop(h, h.Node("tvBrowse", "Tracking", "Track v2")));
        Assert.Equal(new[] { "Track v2", "Messages" }, Harness.Texts(h.Node("tvOutput", "Tracking").Nodes));
        Assert.Equal(Color.Gray, h.Node("tvBrowse", "Tracking", "Track v2").ForeColor);
        // A second definition from the same family goes in before Messages, not after it.
        Assert.Equal(DragDropEffects.Move, Drop(h, h.Node("tvBrowse", "Tracking", "Plot v1")));
        Assert.Equal(new[] { "Track v2", "Plot v1", "Messages" }, Harness.Texts(h.Node("tvOutput", "Tracking").Nodes));

        // Refused drops: a definition already copied, the Messages group, a single message and a
        // DDS node.
        Assert.Equal(DragDropEffects.None, Drop(h, h.Node("tvBrowse", "Tracking", "Track v2")));
        Assert.Equal(DragDropEffects.None, Drop(h, h.Node("tvBrowse", "Tracking", "Messages")));
        Assert.Equal(DragDropEffects.None, Drop(h, h.Node("tvBrowse", "Tracking", "Messages", "EVT Status")));
        Assert.Equal(DragDropEffects.None, Drop(h, h.Node("tvBrowse", "Sensor Suite")));

        // Dropping the whole family now adds no duplicates: three children stay, and Messages
        // still holds only its two messages.
        Assert.Equal(DragDropEffects.Move, Drop(h, h.Node("tvBrowse", "Tracking")));
        Assert.Equal(new[] { "Weather", "Tracking" }, Harness.Texts(tvOutput.Nodes));
        Assert.Equal(new[] { "Track v2", "Plot v1", "Messages" }, Harness.Texts(h.Node("tvOutput", "Tracking").Nodes));
        Assert.Equal(2, h.Node("tvOutput", "Tracking", "Messages").Nodes.Count);
    }

    [Fact]
    public void AFamilyDraggedAfterOneOfItsDefinitionsIsMergedBeforeItsMessages()
    {
        Harness h = new Harness();

        Drop(h, h.Node("tvBrowse", "Tracking", "Track v2"));
        // The family node is merged into the one made by the earlier definition drop, not added
        // again. Track v2 keeps its three members.
        Drop(h, h.Node("tvBrowse", "Tracking"));

        Assert.Single(h.Get<TreeView>("tvOutput").Nodes);
        Assert.Equal(new[] { "Track v2", "Plot v1", "Messages" }, Harness.Texts(h.Node("tvOutput", "Tracking").Nodes));
        Assert.Equal(3, h.Node("tvOutput", "Tracking", "Track v2").Nodes.Count);
    }

    [Fact]
    public void AFamilyMergedIntoCreateViewAddsItsMessagesToItsOwnGroup()
    {
        Harness h = new Harness();
        // This family file has only the Status message. Importing it puts a Tracking family into
        // Create View before the browse copy is dropped.
        string file = Path.Combine(Path.GetTempPath(), "Tracking.xml");
        File.WriteAllText(file, "<FAMILY name=\"Tracking\"><MESSAGES><MSG type=\"EVT\" name=\"Status\"/></MESSAGES></FAMILY>");
        Drop(h, h.Node("tvBrowse", "Sensor Suite", "Navigation"));
        h.Call("LoadCreateView", file);

        Drop(h, h.Node("tvBrowse", "Tracking"));

        // Navigation's group keeps only its own message. Tracking's merged group holds Status
        // once, with Reset after it.
        Assert.Equal(new[] { "EVT Aligned" }, Harness.Texts(h.Node("tvOutput", "Navigation", "Messages").Nodes));
        Assert.Equal(new[] { "EVT Status", "CMD Reset" }, Harness.Texts(h.Node("tvOutput", "Tracking", "Messages").Nodes));
    }

    [Fact]
    public void DeleteRemovesItemsAFamilyLeftWithOnlyMessagesAndBlackensThemAgain()
    {
        Harness h = new Harness();
        TreeView tvOutput = h.Get<TreeView>("tvOutput");
        Drop(h, h.Node("tvBrowse", "Weather"));
        Drop(h, h.Node("tvBrowse", "Tracking", "Track v2"));
        Drop(h, h.Node("tvBrowse", "Tracking", "Plot v1"));

        tvOutput.SelectedNode = h.Node("tvOutput", "Tracking", "Plot v1");
        // Delete on a definition removes it and turns its browse node black again.
        h.Call("tvOutput_KeyDown", tvOutput, new KeyEventArgs(Keys.Delete));
        Assert.Equal(new[] { "Track v2", "Messages" }, Harness.Texts(h.Node("tvOutput", "Tracking").Nodes));
        Assert.Equal(Color.Black, h.Node("tvBrowse", "Tracking", "Plot v1").ForeColor);

        tvOutput.SelectedNode = h.Node("tvOutput", "Tracking", "Track v2");
        // Removing the last definition leaves Tracking with only Messages, so the whole family
        // goes.
        h.Call("tvOutput_KeyDown", tvOutput, new KeyEventArgs(Keys.Delete));
        Assert.Equal(new[] { "Weather" }, Harness.Texts(tvOutput.Nodes));

        TreeNode weather = h.Node("tvOutput", "Weather");
        // A right-click selects the node and opens mnuBrowseView. The test closes the menu and
        // calls the delete item directly.
        h.Call("tvOutput_NodeMouseClick", tvOutput, new TreeNodeMouseClickEventArgs(weather, MouseButtons.Right, 1, 0, 0));
        h.Get<ContextMenuStrip>("mnuBrowseView").Close();
        h.Call("mnuDelete_Click", null, null);
        Assert.Empty(tvOutput.Nodes);
        Assert.Equal(Color.Black, h.Node("tvBrowse", "Weather", "Forecast v1").ForeColor);
    }

    [Fact]
    public void ImportingADdsFillsCreateViewWithItsFamiliesTaggedWithTheFile()
    {
        Harness h = new Harness();
        string file = Path.Combine(Harness.Sample("dds"), "SensorSuite.xml");

        h.Call("LoadCreateView", file);

        TreeNode navigation = h.Node("tvOutput", "Navigation");
        Assert.Equal(new[] { "Heading v1", "Messages" }, Harness.Texts(navigation.Nodes));
        // Definitions, the Messages group and each message are tagged with the imported file's
        // path.
        Assert.Equal(file, navigation.Nodes[0].Tag);
        Assert.Equal(file, navigation.Nodes[1].Tag);
        Assert.Equal(file, navigation.Nodes[1].Nodes[0].Tag);

        File.WriteAllText(Path.Combine(Path.GetTempPath(), "Broken.xml"), "<DDS name=");
        // Harness.Call rethrows the inner exception, so malformed XML surfaces as an XmlException.
        Assert.Throws<XmlException>(() => h.Call("LoadCreateView", Path.Combine(Path.GetTempPath(), "Broken.xml")));

        // Cancelling the import dialog imports none of the files an earlier import chose.
        h.Get<TreeView>("tvOutput").Nodes.Clear();
        // The dialog is preset to the earlier file. 500 ms after the handler starts, the timer
        // closes the last form in Application.OpenForms, and Create View must still be empty
        // afterwards.
        h.Get<OpenFileDialog>("importFileDialog").FileName = file;
        Timer cancel = new Timer();
        cancel.Interval = 500;
        cancel.Tick += delegate { cancel.Stop(); Application.OpenForms[Application.OpenForms.Count - 1].Close(); };
        cancel.Start();
        h.Call("importToCreateViewToolStripMenuItem_Click", null, null);
        Assert.Empty(h.Get<TreeView>("tvOutput").Nodes);
    }
}
