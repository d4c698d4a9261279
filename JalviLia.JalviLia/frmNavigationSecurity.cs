/*
 * Sets which main-toolbar items a group is granted. The tree mirrors the toolbar of a temporary
 * frmParent, and each checked node stands for one NavigationSecurity row holding the group ID and
 * the item's Name. On load, the group's existing rows check their nodes. On save, all of the
 * group's rows are deleted and rebuilt from the checked nodes.
 */
namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
	using System.Windows.Forms;
	using Business.Base;
	using Business.Security;
	using Base.Forms;
	using Business.Member;
	using Business.Base.SearchQuery;
	using DataObject = global::JalviLia.Business.Base.DataObject;

	public partial class frmNavigationSecurity : BaseForm, IStaticForm
	{
		private long? _groupID = null;

		public frmNavigationSecurity()
		{
			InitializeComponent();
		}

		private void frmNavigationSecurity_Load(object sender, EventArgs e)
		{
			// The caller must put "groupid" into Data before the form loads.
			if (!this.Data.ContainsKey("groupid"))
				throw new InvalidOperationException("Group ID is required");
			this._groupID = (long?)this.Data["groupid"];
			// Setup Tree

			using frmParent parent = new frmParent();

			// The new frmParent is built only to read its toolbar layout and is disposed when the
			// handler ends.
			ToolStrip toolMain = (ToolStrip)parent.Controls["toolMain"];

			foreach (ToolStripItem child in toolMain.Items)
			{
				// Separators and the user-options menu get no node, so no row is ever saved for
				// them.
				if (child is ToolStripSeparator || child.Name == "mnuUserOptions")
					continue;
				SetupNode(child);
			}



			Query query = new Query();
			query.FieldName = "GroupID";
			query.QueryType = Query.QueryTypes.Equal;
			query.Value = this._groupID;

			NavigationSecurity[] nwSecurities = DataObject.GetManyByQuery<NavigationSecurity>(query);

			foreach (NavigationSecurity nwSecurity in nwSecurities)
			{
				// Rows naming items that are not in the toolbar are skipped.
				if (treeNodesGivenToolStripNames.ContainsKey(nwSecurity.ControlName))
				{
					treeNodesGivenToolStripNames[nwSecurity.ControlName].Checked = true;
				}
			}

		}


		/// <summary>
		/// Maps each ToolStripItem Name to its node; Add throws if two items share a Name.
		/// </summary>
		private Dictionary<string, TreeNode> treeNodesGivenToolStripNames = new Dictionary<string, TreeNode>();


		private void SetupNode(ToolStripItem item, TreeNode parentNode = null)
		{
			TreeNode node = new TreeNode(item.Text);

			if (item is ToolStripDropDownItem dropdown)
			{
				foreach (ToolStripItem child in dropdown.DropDownItems)
				{
					if (child is ToolStripSeparator)
						continue;
					SetupNode(child, node);
				}
			}

			if (parentNode != null)
				parentNode.Nodes.Add(node);
			else
				this.treNavigation.Nodes.Add(node);
			treeNodesGivenToolStripNames.Add(item.Name, node);
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			// delete old rights
			{
				Query query = new Query();
				query.FieldName = "GroupID";
				query.QueryType = Query.QueryTypes.Equal;
				query.Value = this._groupID;
				NavigationSecurity[] nwSecurities = DataObject.GetManyByQuery<NavigationSecurity>(query);
				foreach (NavigationSecurity nwSecurity in nwSecurities)
				{
					// Every old row is removed before any new one is saved, so an unchecked node
					// leaves no row.
					nwSecurity.Delete();
				}
			}

			foreach (TreeNode tnode in this.treNavigation.Nodes)
			{
				SaveNode(tnode);
			}
			this.Close();
		}

		private void SaveNode(TreeNode node)
		{
			if (node.Checked)
			{
				// Each checked node is saved on its own, whether or not its parent is checked; its
				// control name is found by searching the map for the node.
				new NavigationSecurity()
				{
					GroupID = _groupID,
					ControlName = treeNodesGivenToolStripNames.Where(kvp => kvp.Value == node).Select(kvp => kvp.Key).First()
				}.PerformSave(new Dictionary<string, string>());
			}

			foreach (TreeNode child in node.Nodes)
			{
				SaveNode(child);
			}
		}
	}
}
