using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using Xunit;

#pragma warning disable 618 // saveFile's own validating reader and XslTransform

public class CreateTests
{
    // Builds the DDS from Create View as saveFile does, without its dialogs.
    static XmlDocument BuildDds(Harness h, string guid)
    {
        XmlDocument document = new XmlDocument();
        XmlElement dds = (XmlElement)document.AppendChild(document.CreateElement("DDS"));
        dds.SetAttribute("name", "Suite");
        dds.SetAttribute("version", "1.0");
        dds.SetAttribute("guid", guid);
        // Each top-level Create View node is one family. createXmlFamily returns a node owned by
        // another document, so it must be imported deeply before AppendChild, which rejects nodes
        // from a foreign document.
        foreach (TreeNode tNode in h.Get<TreeView>("tvOutput").Nodes)
            dds.AppendChild(document.ImportNode((XmlNode)h.Call("createXmlFamily", tNode.Nodes, h.Get<XmlDocument>("ddsList")), true));
        return document;
    }

    static void Validate(XmlDocument document)
    {
        XmlSchemaCollection schemas = new XmlSchemaCollection();
        // The schema path is joined with a backslash onto Application.StartupPath.
        schemas.Add(XmlSchema.Read(new XmlTextReader(Application.StartupPath + "\\DDSSchema.xsd"), null));
        // The document's markup is read as an element fragment. With no ValidationEventHandler
        // set, the first schema error throws an XmlSchemaException out of the Read loop.
        XmlValidatingReader vReader = new XmlValidatingReader(document.InnerXml, XmlNodeType.Element,
            new XmlParserContext(null, null, "", XmlSpace.None));
        vReader.ValidationType = ValidationType.Schema;
        vReader.Schemas.Add(schemas);
        while (vReader.Read()) {}
    }

    static Harness FilledFromSamples()
    {
        Harness h = new Harness();
        // Two families are transferred from the browse tree, and LoadCreateView then imports the
        // Navigation family from the sample DDS, giving three families.
        h.Call("TransferNodes", h.Node("tvBrowse", "Tracking"));
        h.Call("TransferNodes", h.Node("tvBrowse", "Weather"));
        h.Call("LoadCreateView", Path.Combine(Harness.Sample("dds"), "SensorSuite.xml"));
        return h;
    }

    [Fact]
    public void TheCreatedDdsPassesTheSchemaAndTheTableHasARowForEachMemberAndMessage()
    {
        XmlDocument document = BuildDds(FilledFromSamples(), "3f2504e0-4f89-11d3-9A0C-0305E82C3301");

        Validate(document);
        XslTransform xsl = new XslTransform();
        xsl.Load(Application.StartupPath + "\\DDS_to_Table.xsl");
        StringWriter html = new StringWriter();
        xsl.Transform(document, null, html);

        Assert.Equal(3, document.SelectNodes("/DDS/FAMILY").Count);
        // The regex counts only rows whose first cell is a td, one for each member and message.
        Assert.Equal(9, Regex.Matches(html.ToString(), @"<tr>\s*<td>").Count);
        Assert.Contains("<td>position</td>", html.ToString());
        Assert.Contains("<td>Aligned</td>", html.ToString());
    }

    [Fact]
    public void TheSchemaRejectsAMalformedGuid()
    {
        // "abc" does not have the GUID form, so validation must throw rather than only warn.
        XmlDocument document = BuildDds(FilledFromSamples(), "abc");

        Assert.Throws<XmlSchemaException>(() => Validate(document));
    }
}
