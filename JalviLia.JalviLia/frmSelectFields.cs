using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalviLia.Base.Attributes;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Picks a field of Data["basetype"]. A relationship navigation is a branch holding the related
    /// type's fields, so a field may be a dotted path such as "ApprovalForUser.Username". The choice
    /// goes to Data["fieldinsertedeventhandler"] as "{Path}" with the property's type, and the
    /// handler closes this form.
    /// </summary>
    public partial class frmSelectFields : BaseForm, IStaticForm
    {
        public frmSelectFields()
        {
            this.InitializeComponent();
        }

        private void frmSelectFields_Load(object sender, EventArgs e)
        {
            this.AddFields(this.tvwFields.Nodes, (Type)this.Data["basetype"], string.Empty);
        }

        /// <summary>
        /// One node per property that is a data field, a computed field or a navigation; lists of
        /// related records are left out. A navigation gets an empty child and is filled when it
        /// opens, since relationships may lead back round.
        /// </summary>
        private void AddFields(TreeNodeCollection nodes, Type type, string pathPrefix)
        {
            foreach (PropertyInfo property in type.GetProperties()
                .Where((p) => p.GetCustomAttribute<NonDataFieldAttribute>() == null && p.GetCustomAttribute<RelationshipList>() == null)
                .OrderBy((p) => p.Name))
            {
                TreeNode node = nodes.Add(property.Name);
                node.Tag = new Tuple<string, Type>(pathPrefix + property.Name, property.PropertyType);
                if (property.GetCustomAttribute<RelationshipNavigationAttribute>() != null)
                {
                    node.Nodes.Add(new TreeNode());
                }
            }
        }

        private void tvwFields_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
            {
                e.Node.Nodes.Clear();
                Tuple<string, Type> navigation = (Tuple<string, Type>)e.Node.Tag;
                this.AddFields(e.Node.Nodes, navigation.Item2, navigation.Item1 + ".");
            }
        }

        private void cmdSelect_Click(object sender, EventArgs e)
        {
            TreeNode node = this.tvwFields.SelectedNode;
            // A navigation is a branch to open, not a field.
            if (node == null || node.Nodes.Count > 0)
            {
                return;
            }

            Tuple<string, Type> field = (Tuple<string, Type>)node.Tag;
            ((Action<object, Tuple<string, Type>>)this.Data["fieldinsertedeventhandler"])(this, new Tuple<string, Type>("{" + field.Item1 + "}", field.Item2));
        }

        private void tvwFields_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.cmdSelect_Click(sender, e);
        }
    }
}
