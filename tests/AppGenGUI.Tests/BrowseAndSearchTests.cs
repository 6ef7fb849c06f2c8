/*
 * Tests the browse tree and the three search kinds of MainForm against the sample family and DDS
 * folders. Each test builds a fresh Harness, calls private handlers by reflection and compares
 * node texts in tree order. The search kind is picked through cmbSearch's index: 0 for families, 1
 * for genus and 2 for product.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class BrowseAndSearchTests
{
    [Fact]
    public void LoadingTheFoldersShowsFamiliesAndProductsWithDefinitionsMembersAndMessages()
    {
        // The default Harness loads both sample folders and picks search kind 0, so each test
        // starts from the same browse tree.
        Harness h = new Harness();

        // Directory order decides the order of the files.
        Assert.Equal(new[] { "Sensor Suite", "Tracking", "Weather" }, Harness.Texts(h.Get<TreeView>("tvBrowse").Nodes).OrderBy(t => t));
        // "Sensor Suite" holds the family "Navigation" one level down, while Tracking's children
        // are its own definitions.
        Assert.Equal(new[] { "Navigation" }, Harness.Texts(h.Node("tvBrowse", "Sensor Suite").Nodes));
        // Definitions come first as "class vN" nodes, followed by a single "Messages" group.
        Assert.Equal(new[] { "Track v2", "Plot v1", "Messages" }, Harness.Texts(h.Node("tvBrowse", "Tracking").Nodes));
        TreeNode track = h.Node("tvBrowse", "Tracking", "Track v2");
        // A member's text is its type, then its name, with any array size in brackets; its
        // description becomes the tooltip.
        Assert.Equal(new[] { "int32 id", "float64 position[3]", "uint8 history" }, Harness.Texts(track.Nodes));
        Assert.Equal("Track number", track.Nodes[0].ToolTipText);
        TreeNode messages = h.Node("tvBrowse", "Tracking", "Messages");
        // Messages read as type, then name, in file order, with the description again as the
        // tooltip.
        Assert.Equal(new[] { "EVT Status", "CMD Reset" }, Harness.Texts(messages.Nodes));
        Assert.Equal("Periodic status", messages.Nodes[0].ToolTipText);
    }

    [Fact]
    public void LoadDirectoryTakesXmlFilesInSubfoldersAndSkipsOtherRootsAndEmptyFamilies()
    {
        // A random folder name keeps runs apart, and Harness(false) below keeps the samples out,
        // so only this folder's files count.
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(dir, "sub"));
        File.Copy(Path.Combine(Harness.Sample("families"), "Weather.xml"), Path.Combine(dir, "sub", "Weather.xml"));
        // This file is well-formed XML, but its root is not FAMILY, so it must yield no node.
        File.WriteAllText(Path.Combine(dir, "Other.xml"), "<CATALOG name=\"Other\"><DEFINITION class=\"X\" version=\"1\"/></CATALOG>");
        // A FAMILY with no definitions or messages must also yield no node.
        File.WriteAllText(Path.Combine(dir, "Empty.xml"), "<FAMILY name=\"Empty\"><SPECIES_KEY/></FAMILY>");
        // This file has a FAMILY root but is not .xml, so it is skipped. Only the copy in "sub"
        // shows, which proves that subfolders are searched.
        File.WriteAllText(Path.Combine(dir, "Notes.txt"), "<FAMILY name=\"Text\"><MESSAGES/></FAMILY>");
        Harness h = new Harness(false);

        h.Call("LoadDirectory", dir);

        Assert.Equal(new[] { "Weather" }, Harness.Texts(h.Get<TreeView>("tvBrowse").Nodes));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void FamilySearchOnEnterMatchesAnyCaseInFamilyFilesAndProducts()
    {
        Harness h = new Harness();
        TextBox txtSearch = h.Get<TextBox>("txtSearch");

        // The mixed case "RaCk" must still match "Tracking", so the match ignores case.
        txtSearch.Text = "RaCk";
        // Return through PreviewKeyDown runs the same search as the button.
        h.Call("txtSearch_PreviewKeyDown", txtSearch, new PreviewKeyDownEventArgs(Keys.Return));
        Assert.Equal(new[] { "Tracking" }, Harness.Texts(h.Get<TreeView>("tvSearch").Nodes));

        txtSearch.Text = "nav";
        h.Call("cmdSearch_Click", null, null);
        // The matching family lists its definitions and Messages group, just as in the browse
        // tree.
        Assert.Equal(new[] { "Heading v1", "Messages" }, Harness.Texts(h.Node("tvSearch", "Navigation").Nodes));
    }

    [Fact]
    public void GenusSearchGroupsFamiliesAndProductsUnderEachMatchingGenus()
    {
        Harness h = new Harness();
        h.Get<ComboBox>("cmbSearch").SelectedIndex = 1;
        TextBox txtSearch = h.Get<TextBox>("txtSearch");

        txtSearch.Text = "a";
        h.Call("cmdSearch_Click", null, null);

        // Genus search puts each matching genus at the top, with its families beneath. The order
        // of Tracking and Weather follows the directory, hence the OrderBy.
        Assert.Equal(new[] { "Radar", "Inertial" }, Harness.Texts(h.Get<TreeView>("tvSearch").Nodes));
        Assert.Equal(new[] { "Tracking", "Weather" }, Harness.Texts(h.Node("tvSearch", "Radar").Nodes).OrderBy(t => t));
        // Under a genus, a family found inside a DDS is nested under that DDS's node.
        Assert.Equal(new[] { "Navigation" }, Harness.Texts(h.Node("tvSearch", "Inertial", "Sensor Suite").Nodes));
    }

    [Fact]
    public void ProductSearchListsTheLoadedDdsWhoseGuidIsTheProductsValue()
    {
        Harness h = new Harness();
        h.Get<ComboBox>("cmbSearch").SelectedIndex = 2;

        // "suite prod" matches the product "Sensor Suite Product" regardless of case. The product
        // then lists the loaded DDS whose guid equals its value, with that DDS's families beneath.
        h.Get<TextBox>("txtSearch").Text = "suite prod";
        h.Call("cmdSearch_Click", null, null);

        Assert.Equal(new[] { "Sensor Suite Product" }, Harness.Texts(h.Get<TreeView>("tvSearch").Nodes));
        Assert.Equal(new[] { "Navigation" }, Harness.Texts(h.Node("tvSearch", "Sensor Suite Product", "Sensor Suite").Nodes));
    }

    [Fact]
    public void AnEmptySearchSaysSoAndChangingTheKindClearsIt()
    {
        Harness h = new Harness();
        TreeView tvSearch = h.Get<TreeView>("tvSearch");
        TextBox txtSearch = h.Get<TextBox>("txtSearch");

        txtSearch.Text = "Nothing like it";
        h.Call("cmdSearch_Click", null, null);
        // A search with no match gives one plain "No results found!" node and not an empty tree.
        Assert.Equal(new[] { "No results found!" }, Harness.Texts(tvSearch.Nodes));

        // Changing the kind clears both the search text and the results.
        h.Get<ComboBox>("cmbSearch").SelectedIndex = 1;
        Assert.Equal("", txtSearch.Text);
        Assert.Empty(tvSearch.Nodes);
    }
}
