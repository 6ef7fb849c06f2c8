/*
 * Gives each test its own MainForm, filled from the "samples" folder beside the test binaries
 * unless told otherwise. Get and Call reach private fields and methods by name through reflection.
 * Node walks a tree by node texts, and Texts lists a collection's texts in order.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AppGenGUI;

// Creates the real MainForm with the samples loaded as Form1_Load does, without its folder
// dialogs, and reaches its private members by reflection.
class Harness
{
    public readonly MainForm Form = new MainForm();

    public Harness(bool loadSamples = true)
    {
        if (!loadSamples) return;
        // The folder dialogs' paths are set so that later code reading SelectedPath sees the
        // samples. Both folders are loaded, and search kind 0 is chosen.
        Form.familyFolderDialog.SelectedPath = Sample("families");
        Form.ddsFolderDialog.SelectedPath = Sample("dds");
        Call("LoadDirectory", Form.familyFolderDialog.SelectedPath);
        Call("LoadDirectory", Form.ddsFolderDialog.SelectedPath);
        Get<ComboBox>("cmbSearch").SelectedIndex = 0;
    }

    public static string Sample(string path)
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples", path);
    }

    public T Get<T>(string field)
    {
        // A wrong field name makes GetField return null, so the GetValue call throws
        // NullReferenceException.
        return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
    }

    public object Call(string method, params object[] args)
    {
        try
        {
            // A wrong method name fails the same way. Handlers are called with whatever args the
            // test passes, including nulls.
            return typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }
        catch (TargetInvocationException e)
        {
            // The inner exception is rethrown so that Assert.Throws sees the handler's own
            // exception type.
            throw e.InnerException;
        }
    }

    // The node at a path of texts, as in Node("tvBrowse", "Tracking", "Track v2").
    public TreeNode Node(string treeView, params string[] texts)
    {
        TreeNodeCollection nodes = Get<TreeView>(treeView).Nodes;
        TreeNode node = null;
        foreach (string text in texts)
        {
            // At each level the last node with a matching text wins. A miss at any level returns
            // null, and an empty path also returns null.
            node = null;
            foreach (TreeNode tn in nodes)
                if (tn.Text == text) node = tn;
            if (node == null) return null;
            nodes = node.Nodes;
        }
        return node;
    }

    public static string[] Texts(TreeNodeCollection nodes)
    {
        // Texts are returned in the collection's order, which the tests compare directly.
        string[] texts = new string[nodes.Count];
        for (int i = 0; i < nodes.Count; i++)
            texts[i] = nodes[i].Text;
        return texts;
    }
}
