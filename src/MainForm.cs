/*
 * Loads FAMILY and DDS XML files into a browse tree and lets the user drag families, definitions
 * and message groups into the Create View tree. From that selection it writes a new DDS XML file,
 * validates it against a schema and renders it to HTML with a style sheet. The in-memory document
 * ddsList holds a copy of every family and DDS that was loaded, and both search and output
 * generation read from it. A tree node's Name is its lookup key. A Tag holding a file path tells
 * createXmlFamily to reload that piece from the file instead of from ddsList. findNodeType sorts
 * nodes by how far they sit above their first leaf.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Diagnostics;
using System.Collections;

namespace AppGenGUI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        //These constants must correspond with the XML Schema
        const int FAMILY_TYPE = 0;
        /// <summary>
        /// These are the values findNodeType returns: 0 for a node two levels above its first leaf,
        /// such as a family, and 1 for a node one level above it, such as a definition or a
        /// Messages group.
        /// </summary>
        const int MESSAGE_TYPE = 1;
        XmlDocument ddsList;

        public MainForm()
        {
            //initialize the window
            InitializeComponent();
            // The root element must exist before anything is loaded, because TreeView_AddDDS,
            // TreeView_LoadItems and LoadCreateView append to ddsList.DocumentElement.
            ddsList = new XmlDocument();
            ddsList.AppendChild(ddsList.CreateElement("", "root", ""));
        }

        /// <summary>
        /// Single-threaded apartment is required for Windows Forms drag-and-drop and the common
        /// file and folder dialogs.
        /// </summary>
        [STAThread]
        static void Main() 
        {
			Application.Run(new MainForm());
		}
		
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 1 is the Search View tab, so focus goes to its text box; any other tab focuses
			// the browse tree.
			if (tabControl1.SelectedIndex == 1)
				txtSearch.Focus();
			else
				tvBrowse.Focus();
				
		}
		
		//DRAGGING OUT OF Create WINDOW
		private void tvOutput_ItemDrag(object sender, ItemDragEventArgs e)
		{
			this.DoDragDrop(e.Item, DragDropEffects.Move);
		}
		
		//ENSURE NON-EXISTANT NODES ARE ONLY ADDED		
		private void tvOutput_DragEnter(object sender, DragEventArgs e)
		{
			// The dragged item is a TreeNode handed over by an ItemDrag handler in the browse or
			// search tree.
			TreeNode droppedNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
			// Searches every level of the Create View for a node with the same Name, for example
			// "Position v2" for a definition.
			TreeNode[] result = tvOutput.Nodes.Find(droppedNode.Name, true);
			// A definition or Messages group may be dropped only if its Name is not already in the
			// Create View, and a bare Messages group is refused. Families are always accepted
			// because TransferNodes merges them into an existing family.
			if(((findNodeType(droppedNode) == MESSAGE_TYPE && result.Length == 0 
				&& droppedNode.Text != "Messages") || findNodeType(droppedNode) == FAMILY_TYPE))
				e.Effect = DragDropEffects.Move;
		}
		
		private void tvOutput_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Selecting the node first matters because mnuDelete_Click works on
			// tvOutput.SelectedNode, not on the clicked node.
			if(e.Button == MouseButtons.Right)
			{
				tvOutput.SelectedNode = e.Node;
				mnuBrowseView.Show((sender as TreeView).PointToScreen(e.Location));
			}
		}
		
		//KEY EVENTS ON THE CREATE WINDOW
		private void tvOutput_KeyDown(object sender, KeyEventArgs e)
		{
			// The count check keeps Delete from reaching mnuDelete_Click when the tree is empty.
			if (e.KeyCode == Keys.Delete && tvOutput.Nodes.Count != 0)
				mnuDelete_Click(sender, e);
		}
		
		//HELPER FUNCTIONS
		
		//discover this node's type by finding the lowest node level among its children
		private int findNodeType(TreeNode tNode)
		{
			// Walks down through first children until it reaches a leaf; only the first branch is
			// checked.
			TreeNode tempNode = tNode;
			while (tempNode.GetNodeCount(false) != 0)
			{
				tempNode = tempNode.Nodes[0];
			}
			// The result is the node's level minus (leaf level - 2). A family at level 0 whose
			// first definition has member leaves at level 2 gives 0 - (2 - 2) = 0, and that
			// definition at level 1 gives 1. A leaf gives 2, and a DDS node three levels above its
			// leaves gives -1.
			return (tNode.Level - (tempNode.Level - 2));
		}
		
		//TOGGLE THE COLOR OF NODES
		private void ToggleNodes(TreeNode tNode, TreeView tvDest, bool bGray)
		{
			TreeNode[] res;
			// A family passes the colour change on to each child; a node of type 1 or lower
			// recolours every node in tvDest that has its Name, found at any depth.
			if (findNodeType(tNode) == FAMILY_TYPE)  //family node
				foreach (TreeNode tnTemp in tNode.Nodes)
					ToggleNodes(tnTemp, tvDest, bGray);
			else if (findNodeType(tNode) <= MESSAGE_TYPE)
			{
				res = tvDest.Nodes.Find(tNode.Name, true);
				foreach (TreeNode tn in res)
				{
					// Gray marks an item already copied into the Create View; Messages group
					// headers are never grayed.
					if (bGray && tn.Text != "Messages")  tn.ForeColor = Color.Gray;
					else tn.ForeColor = Color.Black;				}
			}
		}
		
		//TRANSFER SELECTED NODES FROM ONE WINDOW TO ANOTHER
		private void TransferNodes(TreeNode tNode)
		{
			TreeNode nodeCopy;
				switch (findNodeType(tNode))
				{
				//COPY DEFINITION
				case FAMILY_TYPE:
					// Expanding makes sure all children are added before the clone is taken.
					tNode.Expand();  //make sure all children are added
					// If a family of the same name is already in the output, its missing children
					// are merged into it, and the source is not added a second time.
					if (!checkDupeParents(tNode, tvOutput))
					{
						nodeCopy = (TreeNode)tNode.Clone();
						nodeCopy.Expand();
						tvOutput.Nodes.Add(nodeCopy);
					}
					break;
				//COPY MESSAGE
				case MESSAGE_TYPE:
					// A definition or Messages group needs its parent family in the output, so
					// that family is looked up among the top-level nodes only.
					TreeNode[] res = tvOutput.Nodes.Find(tNode.Parent.Name, false);
					if (res.Length == 0)  //parent doesnt exist yet
					{
						// The family is cloned with its children removed, so that only the dragged
						// child and, if present, the source's Messages group end up in the new
						// copy.
						nodeCopy = (TreeNode)tNode.Parent.Clone();
						nodeCopy.Nodes.Clear();
						nodeCopy.Expand();
						nodeCopy.Nodes.Add((TreeNode)tNode.Clone());
						if (tNode.Parent.LastNode.Text == "Messages")
							nodeCopy.Nodes.Add((TreeNode)tNode.Parent.LastNode.Clone());
						tvOutput.Nodes.Add(nodeCopy);
					}
					else
					{
						// Inserts before the Messages group so that messages stay last. IndexOfKey
						// returns -1 when there is no group, and Math.Max turns that into 0, the
						// top.
						res[0].Nodes.Insert(Math.Max(res[0].Nodes.IndexOfKey("Messages"), 0), (TreeNode)tNode.Clone());
						// Merges the source family's last child, normally its Messages group, into
						// the existing output family.
						checkDupeParents(tNode.Parent.LastNode, res[0]);
					}
					break;
				}
			//check for other treeview's nodes to gray out
			ToggleNodes(tNode, tvBrowse, true);
			// Grays the matching items in both source trees so the user can see what has already
			// been copied.
			ToggleNodes(tNode, tvSearch, true);
		}

		//PARSE NODE DATA AFTER NODE IS DROPPED
		private void tvOutput_DragDrop(object sender, DragEventArgs e)
		{
			TreeNode selectedNode;
			// Only tree-node drops are handled; other data dropped on the Create View is ignored.
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
			{
				selectedNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				TransferNodes(selectedNode);
			}
		}
		
		//ENABLE SOURCE NODE AND DRAG EFFECT WINDOWS
		protected void tvBrowse_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops get a drag effect here; node drags over the browse tree show no
			// effect.
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.All;
			else
				e.Effect = DragDropEffects.None;
		}
		
		private void tvBrowse_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Starts a Move drag carrying the node, which tvOutput_DragEnter and tvOutput_DragDrop
			// pick up.
			this.DoDragDrop(e.Item, DragDropEffects.Move);
		}
		
		protected void tvSearch_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.All;
			else
				e.Effect = DragDropEffects.None;
		}
		
		private void tvSearch_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Same as the browse tree: the search result node is dragged into the Create View.
			this.DoDragDrop(e.Item, DragDropEffects.Move);
		}

		//DDS OUTPUT GENERATION
		
		//BUILD THE OUTPUT XML FILE
		private XmlNode createXmlFamily(TreeNodeCollection defNodes, XmlDocument xmlDoc)
		{
			
			// defNodes are the children of one Create View family; defNodes[0].Parent.Name is that
			// family's name and is used in every lookup below.
			XmlDocument doc;
			//try to find node here, namespace lost in import
			XmlNode rNode = xmlDoc.SelectSingleNode("//FAMILY[@name='" + defNodes[0].Parent.Name + "']");
			//if not found, load from imported data
			if (rNode == null)
			{
				// If xmlDoc has no such family, the first child that has a file path in its Tag is
				// used: that file is loaded and the family is imported into ddsList.
				foreach (TreeNode defNode in defNodes)
				{
					if (defNode.Tag != null)
					{
						doc = new XmlDocument();
						doc.XmlResolver = null;
						doc.Load(defNode.Tag.ToString());
						rNode = ddsList.ImportNode(doc.SelectSingleNode("//FAMILY[@name='" + 
							defNodes[0].Parent.Name + "']").CloneNode(true), true);
						break;
					}
				}
			}
			
			// A shallow clone keeps the FAMILY element's attributes but none of its children,
			// which are added one by one from the tree below.
			XmlNode newFamily = rNode.CloneNode(false);
			//append species key if exists
			if (rNode.SelectSingleNode("//FAMILY[@name='" + defNodes[0].Parent.Name + "']//SPECIES_KEY") != null)
				newFamily.AppendChild(rNode.SelectSingleNode("//FAMILY[@name='" + defNodes[0].Parent.Name + "']//SPECIES_KEY").Clone());
			XmlNode newMessageList, newNode;
			string [] nodeArr;
			XmlDocument savedDDS;
			
			foreach (TreeNode tn in defNodes)
			{
				// Definition names have the form "class vN", so nodeArr[0] is the class and
				// nodeArr[1] is the version with a leading v.
				nodeArr = tn.Name.Split(' ');
				if (tn.Text == "Messages")  //message copy
				{
					// The MESSAGES element is copied without its children; only the MSG elements
					// whose nodes are in the tree are appended.
					newMessageList = newFamily.AppendChild(rNode.SelectSingleNode("//MESSAGES").CloneNode(false));
					foreach (TreeNode tnTemp in tn.Nodes)
					{
						newNode = null;
						// A message without a Tag is read from xmlDoc. The node's Name "type name"
						// is split at the space, and the family name comes from the grandparent
						// node's Text.
						if (tnTemp.Tag == null)
							newNode = xmlDoc.SelectSingleNode("//FAMILY[@name='" + tnTemp.Parent.Parent.Text + "']//MSG[@type='" 
								+ tnTemp.Name.Split(' ')[0] + "'and @name='" + tnTemp.Name.Split(' ')[1] + "']").Clone();
						else
						{
							savedDDS = new XmlDocument();
							savedDDS.XmlResolver = null;
							// The file path comes from the Messages group node's Tag, not from the
							// message node itself.
							savedDDS.Load(tn.Tag.ToString());
							//must import these nodes to copy namespace 
							newNode = ddsList.ImportNode(savedDDS.SelectSingleNode("//FAMILY[@name='" + tnTemp.Parent.Parent.Text 
								+ "']//MSG[@type='" + tnTemp.Name.Split(' ')[0] + "'and @name='" + tnTemp.Name.Split(' ')[1] 
								+ "']").Clone(), true);
						}
						// Each MSG is placed in the order of the tree nodes.
						newMessageList.AppendChild(newNode);
					}
				}
				else
				{
					//DEFINITION COPY
					XmlNode defNode = null;
					//user created definition
					if (tn.Tag == null)
						defNode = xmlDoc.SelectSingleNode("//DEFINITION[@class='" + nodeArr[0] + "' and @version='" + nodeArr[1].Substring(1) 
							+ "']").Clone();
					//definition from file
					else
					{
						savedDDS = new XmlDocument();
						savedDDS.XmlResolver = null;
						savedDDS.Load(tn.Tag.ToString());
						//namespace
						defNode = ddsList.ImportNode(savedDDS.SelectSingleNode("//DEFINITION[@class='" + nodeArr[0] + "' and @version='" 
							+ nodeArr[1].Substring(1) + "']").Clone(), true);
					}
					// Definitions are appended in tree order. For example, "Position v2" selects
					// the DEFINITION with class 'Position' and version '2', because Substring(1)
					// drops the v.
					newFamily.AppendChild(defNode);
				}
			}
			// The returned node still belongs to its source document, so saveFile imports it into
			// the output document.
			return newFamily;
		}
	
		//SAVE OUTPUT
		private void cmdCreate_Click(object sender, System.EventArgs e)
		{
			// Refuses to save an empty Create View.
			if (tvOutput.GetNodeCount(false) != 0)
				saveFile();
			else
				MessageBox.Show("Create View is empty!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}
		
		private DialogResult saveFile()
		{
			// The order of the checks matters. The save runs only when the search box does not
			// have focus, so Enter there does not start it through the form's accept button. After
			// that it needs OK on the create form, then a file name; cancelling either one returns
			// Cancel.
			if (txtSearch.Focused == false && createForm.ShowDialog(this) == DialogResult.OK && saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				XmlDataDocument document = new XmlDataDocument();
				// The new document has no element yet, so root is null and InsertBefore puts the
				// declaration first.
				XmlElement root = document.DocumentElement;
				XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", "ISO-8859-1", null);
				document.InsertBefore(declaration, root);
				//create root node
				document.AppendChild(document.CreateElement("", "DDS", ""));
				
				
				
				//create attributes
				XmlElement element = document.DocumentElement;
				// The DDS element's name, version and guid attributes are taken from the create
				// form.
				element.Attributes.SetNamedItem(document.CreateAttribute("name"));
				element.Attributes["name"].Value = createForm.getName();
				element.Attributes.SetNamedItem(document.CreateAttribute("version"));
				element.Attributes["version"].Value = createForm.getVersion();
				element.Attributes.SetNamedItem(document.CreateAttribute("guid"));
				element.Attributes["guid"].Value = createForm.getGUID();
				
				//create child nodes
				XmlDocument doc;
				// Each top-level node in the Create View is a family. Families with a file path in
				// their Tag are built from that file; all others are built from ddsList.
				foreach (TreeNode tNode in tvOutput.Nodes)
				{
					if (tNode.Tag == null)
						element.AppendChild(document.ImportNode(createXmlFamily(tNode.Nodes, ddsList), true));
					else
					{
						doc = new XmlDocument();
						doc.XmlResolver = null;
						doc.Load(tNode.Tag.ToString());
						element.AppendChild(document.ImportNode(createXmlFamily(tNode.Nodes, doc), true));
					}
				}
				document.Save(saveFileDialog.FileName);
				
				//add empty line to end of document for parsing
				FileStream fs = new FileStream(saveFileDialog.FileName, FileMode.Append);
				// Appends a carriage return and a line feed after the saved XML.
				fs.Position = (fs.Length);
				fs.WriteByte(13);
				fs.WriteByte(10);
				fs.Close();

				//load schema
				XmlTextReader schemaReader = new XmlTextReader(Application.StartupPath + "\\DDSSchema.xsd");
				XmlValidatingReader vReader = null;
				
				XmlSchemaCollection schemaCollection = new XmlSchemaCollection();
				// Schema errors are reported through ShowCompileErrors as message boxes; reading
				// carries on after them.
				ValidationEventHandler eventHandler = new ValidationEventHandler (ShowCompileErrors);
				
				XmlSchema schema = XmlSchema.Read(schemaReader, eventHandler);
				schemaReader.Close();
				try {
					XmlParserContext context = new XmlParserContext(null, null, "", XmlSpace.None);
					// The in-memory document text is validated as an element fragment, not the
					// saved file.
					vReader = new XmlValidatingReader(document.InnerXml, XmlNodeType.Element, context);
					schemaCollection.Add(schema);
					vReader.ValidationType = ValidationType.Schema;
					vReader.Schemas.Add(schemaCollection);
				    // Reading to the end is what performs the validation.
				    while (vReader.Read()) {}
				}
				catch (XmlException xmlExecption)
				{
	        	    // Exceptions only show a message together with the reader's current position;
	        	    // the HTML output below is produced either way.
	        	    MessageBox.Show(xmlExecption.Message + "\nvReader.Name= " + vReader.Name + "\nvReader.Value= " + vReader.Value, "XML Exception", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				catch (XmlSchemaException schemaExecption)
				{
	        	    MessageBox.Show(schemaExecption.Message + "\nvReader.Name= " + vReader.Name + "\nvReader.Value= " + vReader.Value, "XML Schema Exception", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
	            catch (Exception generalException)
				{
					MessageBox.Show(generalException.Message + "\nvReader.Name= " + vReader.Name + "\nvReader.Value= " + vReader.Value, "General Exception", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			
				//load style sheet
				XslTransform xsl = new XslTransform();
				// DDS_to_Table.xsl must sit in the startup folder as well.
				xsl.Load(Application.StartupPath + "\\DDS_to_Table.xsl");
				
				//transform using stylesheet
				StreamWriter writer = new StreamWriter(Path.ChangeExtension(saveFileDialog.FileName, ".html"), false);
				xsl.Transform(document, null, writer);
				writer.Close();
				try { Process.Start(saveFileDialog.FileName); } //open in browser window by default (ie.exe on windows)
				catch { MessageBox.Show("Error: Browser could not be launched!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop); }

				// OK tells savePrompt that a save took place, so the caller can go on.
				return DialogResult.OK;
			}
			return DialogResult.Cancel;
		}
		
		public static void ShowCompileErrors(object sender, System.Xml.Schema.ValidationEventArgs args)
		{
			MessageBox.Show(args.Message, "Validation Error");
		}

		//BROWSE OUTPUT GENERATION
		
		//MANIPULATING APO/APS TREEVIEWS
				
		//CREATE A DEFINITION NODE
		private TreeNode TreeView_AddDefNode(XmlElement dds_def)
		{
			// The label, such as "Position v2", is also the Name, which Find, TransferNodes and
			// createXmlFamily all use as the key.
			TreeNode newDefNode = new TreeNode(dds_def.Attributes["class"].Value + " v" + dds_def.Attributes["version"].Value);
			newDefNode.Name = newDefNode.Text;
			
			//check if def node currently exists in CreateView, if so, gray out
			if (tvOutput.Nodes.Find(newDefNode.Text, true).Length != 0 && newDefNode.Text != "Messages")
				newDefNode.ForeColor = Color.Gray;
			TreeNode newMemNode;
			
			// GetElementsByTagName collects MEMBER elements at any depth below the definition.
			foreach (XmlElement defTag in dds_def.GetElementsByTagName("MEMBER"))
			{
				// A member with type int, name count and size 4 becomes "int count[4]". A size of
				// UNBOUNDED adds nothing.
				newMemNode = new TreeNode(defTag.Attributes["type"].Value + " " + defTag.Attributes["name"].Value);
				if (defTag.HasAttribute("comment"))
					newMemNode.ToolTipText = defTag.GetAttribute("comment");
				//append array size to end of list
				if (defTag.HasAttribute("size") && defTag.Attributes["size"].Value != "UNBOUNDED")
					newMemNode.Text = newMemNode.Text + "[" + defTag.Attributes["size"].Value + "]";
				newDefNode.Nodes.Add(newMemNode);
			}
			return newDefNode;
		}
		
		//CREATE THE MESSAGES NODES WITHIN A GUI TREE NODE
		private TreeNode TreeView_CreateMessages(XmlNode msgList)
		{
			TreeNode rootMessages = new TreeNode("Messages");
			rootMessages.Name = rootMessages.Text;
			TreeNode newMsg;
			//create message nodes
			foreach (XmlElement msgElement in ((XmlElement)msgList).GetElementsByTagName("MSG"))
			{
				// The Name equals "type name", which createXmlFamily later splits at the first
				// space to rebuild the MSG lookup.
				newMsg = rootMessages.Nodes.Add(msgElement.Attributes["type"].Value + " " + msgElement.Attributes["name"].Value);
				newMsg.Name = newMsg.Text;	//make Name unique
				if (msgElement.HasAttribute("comment"))
					newMsg.ToolTipText = msgElement.Attributes["comment"].Value;
			}
			return rootMessages;
		}
		
		//CREATE THE ROOT OF A DDS NODE
		private TreeNode TreeView_CreateFamilyNode(XmlNode familyNode)
		{
			XmlElement current_node = (XmlElement)familyNode;
			// The family label is taken from the element's first attribute.
			TreeNode newDDSNode = new TreeNode(current_node.Attributes[0].Value);
			newDDSNode.Name = newDDSNode.Text;
			TreeNode defNode;
			
			//create definition nodes
			foreach (XmlElement defElement in current_node.GetElementsByTagName("DEFINITION"))
			{
				defNode = TreeView_AddDefNode(defElement);
				if (defNode != null)
					newDDSNode.Nodes.Add(defNode);
			}

			XmlNode msgList = current_node.SelectSingleNode("MESSAGES");
			if (msgList != null)  newDDSNode.Nodes.Add(TreeView_CreateMessages(msgList));

			// A family with no definitions and no messages gives null, and every caller checks for
			// null before adding.
			if (newDDSNode.Nodes.Count == 0)
				return null;
			return newDDSNode;
		}
			
		//create full DDS nodes from backup db and its 1:1
		private TreeNode TreeView_AddDDS(XmlNode xNode, bool AddDB) 
		{
			TreeNode dds_node = new TreeNode(xNode.Attributes["name"].Value);
			dds_node.Name = dds_node.Text;
			// When AddDB is set, a shallow copy of the DDS element, attributes only, is added to
			// ddsList. Each family shown in the tree is then added in full under that copy,
			// through LastChild.
			if (AddDB) ddsList.DocumentElement.AppendChild(ddsList.ImportNode(xNode, false));
			TreeNode fNode;
			// Each child of the DDS element is treated as a family; families with no content are
			// left out of both the tree and ddsList.
			foreach (XmlNode node in xNode)
			{
				fNode = TreeView_CreateFamilyNode(node);
				if (fNode != null)
				{
					dds_node.Nodes.Add(fNode);
					if (AddDB) ddsList.DocumentElement.LastChild.AppendChild(ddsList.ImportNode(node, true));
				}
			}
			return dds_node;
		}
		
		//LOADING THE APO/APO TREEVIEWS
		private TreeNode TreeView_LoadItems(string filename)
		{	
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			// The file is loaded once by path and then again through a shared-read stream; the
			// second load replaces the first document.
			try { xmlDoc.Load(filename); 
				using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					xmlDoc.Load(stream);
			}
			catch  { MessageBox.Show("Error loading:" + filename, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop); return null; }
			// A root element other than DDS or FAMILY leaves rootNode null, so nothing is added.
			TreeNode rootNode = null;
			if (xmlDoc.DocumentElement.Name == "DDS") 
				rootNode = TreeView_AddDDS(xmlDoc.DocumentElement, true);
			else if (xmlDoc.DocumentElement.Name == "FAMILY")
			{
				// A stand-alone family is copied into ddsList only when it produced a tree node.
				rootNode = TreeView_CreateFamilyNode(xmlDoc.DocumentElement);
				if (rootNode != null)
					ddsList.DocumentElement.AppendChild(ddsList.ImportNode(xmlDoc.DocumentElement.CloneNode(true), true));
			}
			return rootNode;
		}
		
		//check to see if parents already exists in the treeview, if so, don't add it but add its children
		private bool checkDupeParents(TreeNode tNode, TreeView tvTreeView)
		{
			// The search spans all levels; its children are looked up only under the node found.
			// True means the node already exists and the caller must not add it again.
			TreeNode[] res = tvTreeView.Nodes.Find(tNode.Name, true);
			//parent already exists, merge its children
			if (res.Length != 0)
			{
				// Each child is checked against the existing node. Children already present are
				// merged recursively, and missing ones are cloned in. For example, dropping family
				// F with "A v1" and "B v2" onto an output F that holds "A v1" and Messages merges
				// A and inserts B before Messages.
				foreach (TreeNode tn in tNode.Nodes)
				{
					if (!checkDupeParents(tn, res[0]))
					{
						//clone node and add it
						if (res[0].LastNode.Text == "Messages")  //keep messages at bottom
							res[0].Nodes.Insert(res[0].Nodes.IndexOfKey("Messages"), (TreeNode)tn.Clone());
						else
							res[0].Nodes.Add((TreeNode)tn.Clone());
					}
				}
				return true;
			}
			return false;
		}
		
		private bool checkDupeParents(TreeNode tNode, TreeNode tDestNode)
		{
			// The search covers every level below tDestNode. Missing grandchildren are checked
			// against tDestNode itself and then added under the node that was found.
			TreeNode[] res = tDestNode.Nodes.Find(tNode.Name, true);
			//parent already exists, merge its children
			if (res.Length != 0)
			{
				foreach (TreeNode tn in tNode.Nodes)
					if (!checkDupeParents(tn, tDestNode))
						res[0].Nodes.Add((TreeNode)tn.Clone());
				return true;
			}
			return false;
		}
		
		//ADD AN APO/APS CHILD DDS/DEFINITION TO THE TREEVIEW
		private void TreeView_AddNode(TreeNode tNode, TreeView tvDest)
		{
			// Either merges into an existing node of the same Name or adds the node as a new
			// top-level item.
			if(!checkDupeParents(tNode, tvDest))
				tvDest.Nodes.Add(tNode);
		}
		
		//INITIALIZE FORM DATA
		private void Form1_Load(object sender, EventArgs e)
		{
			//initialize the extra form data
			createForm = new frmCreate();
			
			tvBrowse.Nodes.Clear();
			// Family files are loaded before DDS files, and each folder is read together with all
			// its subfolders.
			if (familyFolderDialog.ShowDialog(this) == DialogResult.OK)
				LoadDirectory(familyFolderDialog.SelectedPath);
			if (ddsFolderDialog.ShowDialog(this) == DialogResult.OK)
				LoadDirectory(ddsFolderDialog.SelectedPath);
			
			tvBrowse.CollapseAll();
			// Setting the index fires cmbSearch_SelectedIndexChanged, which clears the search box
			// and the results.
			cmbSearch.SelectedIndex = 0;
		}
		
		private void LoadDirectory(string path)
		{
			// SelectedPath stays empty if a folder dialog was cancelled, and mnuNewDDS calls this
			// with those same paths.
			if (path != "")
			{
				TreeNode rootNode;
				//load all xml files
				foreach (string filename in Directory.GetFiles(path, "*.xml", SearchOption.AllDirectories))
				{
					rootNode = TreeView_LoadItems(filename);
					if (rootNode != null)
						TreeView_AddNode(rootNode, tvBrowse);
				}
			}
		}
		
		//DELETE ALL CHILD NODES UNDER ROOT
		private void mnuDelete_Click(object sender, EventArgs e)
		{
			TreeNode node = tvOutput.SelectedNode;
			// The type decides what gets removed. A family goes entirely; a definition or Messages
			// group goes from its family.
			switch (findNodeType(node))
			{
			//DEFINITION OR DDS
			case FAMILY_TYPE:
				node.Remove();
				if (tvOutput.Nodes.Count != 0)
                {
					try
					{
						// Moving the selection can fail when there is no previous sibling; the
						// exception is swallowed and the selection is left as it is.
						tvOutput.SelectedNode = tvOutput.SelectedNode.PrevNode.LastNode;
                    }
					catch
					{
                    }
                }
				break;
			//MESSAGE
			case MESSAGE_TYPE:
				//remove messages root node
				if (node.Parent.Nodes.Count == 2 && node.Parent.Nodes.ContainsKey("Messages"))
				{
					try
					{
						tvOutput.SelectedNode = tvOutput.SelectedNode.Parent.PrevNode.LastNode;
					}
					catch
					{
					}
					node.Parent.Remove();
				}
				// A Messages group is not removed on its own by this branch.
				if (node.Text != "Messages")
					node.Remove();
				break;
			}
			// The deleted items go back to black in both source trees so they can be dragged
			// again.
			ToggleNodes(node, tvBrowse, false);
			ToggleNodes(node, tvSearch, false);
		}
		
		private void importToBrowseViewToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            importFileDialog.Title = "Import File to Browse View...";
			tabControl1.SelectedIndex = 0;
			if (importFileDialog.ShowDialog() != DialogResult.Cancel)
			{
				DialogResult res;
				TreeNode newNode;
				foreach (string filename in importFileDialog.FileNames)
                {
					res = DialogResult.OK;
					//only allow unique nodes
					if (File.Exists(ddsFolderDialog.SelectedPath + "\\" + Path.GetFileName(filename))
						|| File.Exists(familyFolderDialog.SelectedPath + "\\" + Path.GetFileName(filename)))
					{
						MessageBox.Show("File already exists!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						res = DialogResult.No;
					}
					if (res == DialogResult.OK)
					{
						//load file information
						newNode = TreeView_LoadItems(filename);
						if (newNode != null)
							tvBrowse.Nodes.Add(newNode);
						else
							MessageBox.Show("Error loading:" + filename, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
                }
			}
		}
		
		private void importToCreateViewToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            importFileDialog.Title = "Import File to Create View...";
			if (importFileDialog.ShowDialog() == DialogResult.Cancel) return;
			// Each file is loaded in its own try block, so one bad file does not stop the rest.
			foreach (string filename in importFileDialog.FileNames)
				try
				{
					LoadCreateView(filename);
				}
				catch
				{
					MessageBox.Show("Error loading:" + filename, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
		}
		
		private void LoadCreateView(string filename)
		{
			TreeNode newItems = null;
			//load new node information into a transport treeview
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(filename);
			if (xmlDoc.DocumentElement.Name == "DDS")
			{	
				// A DDS file is also added to ddsList, so search finds its contents.
				newItems = TreeView_AddDDS(xmlDoc.DocumentElement, true);
				//throw the file path into the Tag property so that it can be found for file generation
				foreach (TreeNode tn in newItems.Nodes)
				{
					foreach (TreeNode tnNode in tn.Nodes)
					{
						// The file path goes on every definition, Messages group and message, so
						// createXmlFamily reloads those parts from this file.
						tnNode.Tag = filename;
						if (tnNode.Text == "Messages")
							foreach (TreeNode tnSubNode in tnNode.Nodes)
								tnSubNode.Tag = filename;
					}
					// Each family is merged into, or added to, the Create View separately.
					TreeView_AddNode(tn, tvOutput);
				}
			}
			else if (xmlDoc.DocumentElement.Name == "FAMILY")
			{
				// A stand-alone family is copied into ddsList in full, and its nodes carry no Tag,
				// so createXmlFamily finds it in ddsList.
				ddsList.DocumentElement.AppendChild(ddsList.ImportNode(xmlDoc.DocumentElement, true));
				newItems = TreeView_CreateFamilyNode(xmlDoc.DocumentElement);
				TreeView_AddNode(newItems, tvOutput);
			}
			// Grays the matching items in both source trees, as a drag would.
			ToggleNodes(newItems, tvBrowse, true);
			ToggleNodes(newItems, tvSearch, true);
		}
		
		private void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				cmdSearch_Click(sender, e);
		}
		
		private void cmdSearch_Click(object sender, EventArgs e)
		{
			XmlNodeList results = null;
			// Each search replaces the previous results.
			tvSearch.Nodes.Clear();
			TreeNode tNewNode;
			switch (cmbSearch.SelectedIndex)
			{
				//FAMILY NAME
				case 0:	//search for familes
					// translate turns the name into upper case and the typed text is upper-cased
					// too, so the match ignores case; XPathLiteral quotes the text.
					results = ddsList.SelectNodes("//FAMILY[contains(translate(@name, 'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ'), " 
						+ XPathLiteral(txtSearch.Text.ToUpper()) + ")]");
					foreach (XmlNode xNode in results)
					{
						tNewNode = TreeView_CreateFamilyNode(xNode);
						if (tNewNode != null)
							TreeView_AddNode(tNewNode, tvSearch);
					}
					break;
				//GENUS
				case 1:	//search for genera in all xml files, compile these results into an arraylist, then search for families with these genera/products
					// Each distinct matching genus name is collected once, even if it appears in
					// many files.
					ArrayList lNames = new ArrayList();
					results = ddsList.SelectNodes("//GENUS[contains(translate(@name, 'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ'), " 
						+ XPathLiteral(txtSearch.Text.ToUpper()) + ")]");
					foreach (XmlNode genusNode in results)
						if (!lNames.Contains(genusNode.Attributes["name"].Value))
							lNames.Add(genusNode.Attributes["name"].Value);
					foreach (string st in lNames)
					{
						TreeNode tGenusNode = new TreeNode();
						XmlNodeList ddsNodes;

						tGenusNode.Text = st;
						//search for family that contain this xml file
						results = ddsList.SelectNodes("*/FAMILY[*/GENUS[@name=" + XPathLiteral(st) + "]]");
						foreach (XmlNode familyNode in results)
						{
							TreeNode tFamilyNode = TreeView_CreateFamilyNode(familyNode);
							tGenusNode.Nodes.Add(tFamilyNode);
						}
						
						//search products
						results = ddsList.SelectNodes("*/DDS[*/*/GENUS[@name=" + XPathLiteral(st) + "]]");
						foreach (XmlNode ddsNode in results)
						{
							tGenusNode.Nodes.Add(ddsNode.Attributes["name"].Value, ddsNode.Attributes["name"].Value);
							ddsNodes = ddsNode.SelectNodes("FAMILY[*/GENUS[@name=" + XPathLiteral(st) + "]]");
							foreach (XmlNode childNode in ddsNodes)
							{
								tGenusNode.LastNode.Nodes.Add(TreeView_CreateFamilyNode(childNode));
							}
						}
						//check for empties
						if (tGenusNode.Nodes.Count != 0)
							tvSearch.Nodes.Add(tGenusNode);
					}
					break;
				//GUID
				case 2:
					XmlDocument guids = new XmlDocument();
					// GUIDS.xml must sit in the startup folder; each GUID element pairs a name
					// with a value.
					guids.Load(Application.StartupPath + "\\GUIDS.xml");
					results = guids.SelectNodes("//GUID[contains(translate(@name, 'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ'),"
						 + XPathLiteral(txtSearch.Text.ToUpper()) + ")]");
					foreach (XmlNode childNode in results)
					{
						TreeNode productNode = new TreeNode(childNode.Attributes["name"].Value);
						// The stored guid is compared with the GUID value in upper case, so the
						// comparison ignores case.
						XmlNodeList list = ddsList.SelectNodes("*/DDS[translate(@guid, 'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ') = '"
							+ childNode.Attributes["value"].Value.ToUpper() + "']");
						foreach (XmlNode ddsNode in list)
							productNode.Nodes.Add(TreeView_AddDDS(ddsNode, false));
						if (productNode.Nodes.Count != 0)
							tvSearch.Nodes.Add(productNode);
					}
					break;
			}
			// The first result is scrolled into view; an empty search shows a single placeholder
			// node.
			if (tvSearch.GetNodeCount(false) != 0)
				tvSearch.TopNode = tvSearch.Nodes[0];
			else
				tvSearch.Nodes.Add("No results found!");
		}
		
		//QUOTE TEXT AS AN XPATH STRING, JOINING THE PARTS AROUND EACH APOSTROPHE
		private static string XPathLiteral(string text)
		{
			// For input O'B this returns concat('O', "'", 'B', ''). The trailing empty string
			// makes sure concat gets two arguments even when the text has no apostrophe.
			return "concat('" + text.Replace("'", "', \"'\", '") + "', '')";
		}
		
		private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A new search type clears the old text and results.
			txtSearch.Text = "";
			txtSearch.Focus();
			tvSearch.Nodes.Clear();
		}
		
		private void txtSearch_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Enter in the search box runs the search.
			if (e.KeyCode == Keys.Return)
				cmdSearch_Click(sender, e);
		}
		
		private void mnuNewDDS_Click(object sender, System.EventArgs e)
		{
			// Nothing happens when the Create View is already empty or the user cancels the save
			// prompt.
			if (tvOutput.Nodes.Count != 0 && savePrompt() != DialogResult.Cancel)
			{
				tvOutput.Nodes.Clear();
				// ddsList is reset because it also holds files that were imported; the browse tree
				// is then rebuilt from the folders chosen at startup.
				ddsList.RemoveAll();
				ddsList.AppendChild(ddsList.CreateElement("", "root", ""));
				tvBrowse.Nodes.Clear();
				LoadDirectory(familyFolderDialog.SelectedPath);
				LoadDirectory(ddsFolderDialog.SelectedPath);
				
			}
		}
		
		private DialogResult savePrompt()
		{
			// With an empty Create View, OK is returned without asking.
			DialogResult res = DialogResult.OK;
			if (tvOutput.Nodes.Count != 0)
			{
				res = MessageBox.Show(this, "Do you want to save your current DDS?", "Save changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				// Yes gives saveFile's result, so cancelling the save also cancels the caller's
				// action; No lets the caller go on without saving.
				if (res == DialogResult.Yes)
					res = saveFile();
			}
			return res;
		}
		
		private void mnuLoadDDS_Click(object sender, System.EventArgs e)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			if (savePrompt() != DialogResult.Cancel)
			{
				// The Create View is cleared once the prompt passes, even if no file is then
				// opened.
				tvOutput.Nodes.Clear();
	            openFileDialog.Title = "Load DDS...";
    	        if (openFileDialog.ShowDialog(this) != DialogResult.Cancel)
				{
					xmlDoc.Load(openFileDialog.FileName);
					// Only a file whose root element is DDS is accepted. Its name, version and
					// guid attributes are passed to the create form's setters before the contents
					// are loaded.
					if (xmlDoc.DocumentElement != null && xmlDoc.DocumentElement.Name == "DDS")
					{
						createForm.setName(xmlDoc.DocumentElement.Attributes["name"].Value);
						createForm.setVersion(xmlDoc.DocumentElement.Attributes["version"].Value);
						createForm.setGUID(xmlDoc.DocumentElement.Attributes["guid"].Value);
						LoadCreateView(openFileDialog.FileName);
					}
					else
						MessageBox.Show(this, "Invalid file!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}
		
		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}
    }
}
