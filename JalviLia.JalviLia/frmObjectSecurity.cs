/*
 * Lets a user set, for one group, whether each data object type is denied, read-only or
 * modifiable. On load it reads the group ID from Data and fetches that group's existing
 * ObjectSecurity rows. It then scans every loaded assembly for DataObject subclasses and builds
 * one top-level tab per schema, with one sub-tab per object holding three radio buttons
 * preselected from those rows. Each button carries its schema, object and access type in its Tag.
 * When a button becomes checked, the handler finds or creates the matching record for the group
 * and saves it at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Security;
using JalviLia.JalviLia.Base.Forms;
using DataObject = JalviLia.Business.Base.DataObject;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Provides a front-end to assign object security
    /// </summary>
    public class frmObjectSecurity : BaseForm, IStaticForm
    {
        /// <summary>
        /// Set once in Load from Data["groupid"]. Used both by the initial query and by every save
        /// in Security_CheckedChanged.
        /// </summary>
        private long _groupID;
        private IContainer components;
        private TabControl tabMain;
        private Button cmdClose;
        /// <summary>
        /// Maps a schema name to its nested TabControl so that objects sharing a schema land under
        /// one top-level tab. It is filled lazily during Load.
        /// </summary>
        private Dictionary<string, TabControl> _tabContorlForSchema = new Dictionary<string, TabControl>(); 

        /// <summary>
        /// Default constructor
        /// </summary>
        public frmObjectSecurity()
        {
            InitializeComponent();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmObjectSecurity_Load(object sender, EventArgs e)
        {
            // The value must be a boxed long. Unboxing a boxed int with the (long) cast below
            // would throw InvalidCastException.
            if (!Data.ContainsKey("groupid"))
            {
                throw new InvalidOperationException("Group ID is required");
            }
            else
                _groupID = (long)Data["groupid"];

            // Now we want to iterate through the objects
            ObjectSecurity[] currentObjectSecurity = DataObject.GetManyByQuery<ObjectSecurity>(new Query
            {
                FieldName = "GroupID",
                QueryType = Query.QueryTypes.Equal,
                Value = _groupID
            });

            // Every subclass of DataObject, but not DataObject itself, is instantiated through
            // Activator.CreateInstance. This needs a public parameterless constructor, and the
            // instance is used only to read GetSchema and GetName.
            Type dataObjectType = typeof (DataObject);
            foreach (Assembly currentAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type t in currentAssembly.GetTypes().Where(aType => dataObjectType.IsAssignableFrom(aType) && aType != dataObjectType))
                {
                    DataObject dataObjectInstance = (DataObject)Activator.CreateInstance(t);

                    // The first object seen for a schema creates that schema's top-level tab and
                    // nested tab control. Later objects with the same schema reuse the dictionary
                    // entry.
                    if (!_tabContorlForSchema.ContainsKey(dataObjectInstance.GetSchema()))
                    {
                        // Add a tab page to the main tab control
                        TabPage tppSchema = new TabPage(dataObjectInstance.GetSchema());
                        tabMain.TabPages.Add(tppSchema);

                        // Create and dock the sub-tab control 
                        TabControl tcSchema = new TabControl();
                        tcSchema.Dock = DockStyle.Fill;
                        tppSchema.Controls.Add(tcSchema);

                        // Add the tab control
                        _tabContorlForSchema.Add(dataObjectInstance.GetSchema(), tcSchema);
                    }

                    // Add a tab for this control
                    TabPage tppCurrent = new TabPage(dataObjectInstance.GetName());

                    // The access type is stored as the enum's integer value in string form.
                    // Security_CheckedChanged parses it back with int.Parse and casts it to
                    // AccessTypes.
                    RadioButton rbDenied = new RadioButton();
                    rbDenied.Text = "Denied";
                    rbDenied.Tag = new Dictionary<string, string>
                    {
                        {"schema", dataObjectInstance.GetSchema()},
                        {"object", dataObjectInstance.GetName()},
                        {"accesstype", ((int) ObjectSecurity.AccessTypes.Denied).ToString()}
                    };

                    RadioButton rbReadOnly = new RadioButton();
                    rbReadOnly.Text = "Read Only";
                    rbReadOnly.Tag = new Dictionary<string, string>
                    {
                        {"schema", dataObjectInstance.GetSchema()},
                        {"object", dataObjectInstance.GetName()},
                        {"accesstype", ((int) ObjectSecurity.AccessTypes.ReadOnly).ToString()}
                    };

                    RadioButton rbModify = new RadioButton();
                    rbModify.Text = "Modifiable";
                    rbModify.Tag = new Dictionary<string, string>
                    {
                        {"schema", dataObjectInstance.GetSchema()},
                        {"object", dataObjectInstance.GetName()},
                        {"accesstype", ((int) ObjectSecurity.AccessTypes.Modifiable).ToString()}
                    };

                    // Check the existing radio buttons
                    ObjectSecurity matchingSecurity = currentObjectSecurity.Where(os =>
                        os.Schema == dataObjectInstance.GetSchema() &&
                        os.Object == dataObjectInstance.GetName()).FirstOrDefault();

                    // When the group has no row for this schema and object, none of the three
                    // buttons is checked. Nothing is stored until the user picks one.
                    if (matchingSecurity != null)
                    {
                        // Checked is set here, before the CheckedChanged handlers are attached
                        // further down. Because of that order, preselecting existing values does
                        // not trigger a save.
                        switch (matchingSecurity.AccessType)
                        {
                            case ObjectSecurity.AccessTypes.Denied:
                                rbDenied.Checked = true;
                                break;
                            case ObjectSecurity.AccessTypes.ReadOnly:
                                rbReadOnly.Checked = true;
                                break;
                            case ObjectSecurity.AccessTypes.Modifiable:
                                rbModify.Checked = true;
                                break;
                        }
                    }

                    // Handle postioning on the form
                    tppCurrent.Controls.Add(rbDenied);
                    // The three buttons share the same tab page, so WinForms treats them as one
                    // exclusive group.
                    rbDenied.Location = new Point(12, 8);
                    rbDenied.CheckedChanged += Security_CheckedChanged;

                    tppCurrent.Controls.Add(rbReadOnly);
                    // Each button sits 3 pixels below the bottom of the one above it. For example,
                    // with a Height of 24, Read Only lands at Y=35 and Modifiable at Y=62.
                    rbReadOnly.Location = new Point(12, rbDenied.Location.Y + rbDenied.Height + 3);
                    rbReadOnly.CheckedChanged += Security_CheckedChanged;

                    tppCurrent.Controls.Add(rbModify);
                    rbModify.Location = new Point(12, rbReadOnly.Location.Y + rbReadOnly.Height + 3);
                    rbModify.CheckedChanged += Security_CheckedChanged;

                    _tabContorlForSchema[dataObjectInstance.GetSchema()].TabPages.Add(tppCurrent);
                }
            }
        }

        /// <summary>
        /// This handles setting the object security whenever a new security level is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Security_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbCurrent = (RadioButton)sender;
            // Switching the selection raises CheckedChanged on both the button being unchecked and
            // the one being checked. Returning early for the unchecked one means only one save
            // happens per change.
            if (!rbCurrent.Checked)
            {
                return;
            }

            Dictionary<string, string> dicProperties = (Dictionary<string, string>)rbCurrent.Tag;

            // These keys match those placed in each button's Tag during Load.
            string schema = dicProperties["schema"];
            string @object = dicProperties["object"];
            int accessType = int.Parse(dicProperties["accesstype"]);

            // Lets see if the object security exists
            ObjectSecurity objSecurity = DataObject.GetByQuery<ObjectSecurity>(new SearchGroup
            {
                SearchGroupType = SearchGroup.SearchGroupTypes.And,
                Queries = new List<ISearchQuery>
                {
                    new Query
                    {
                        FieldName = "Schema",
                        QueryType = Query.QueryTypes.Equal,
                        Value = schema
                    },
                    new Query
                    {
                        FieldName = "Object",
                        QueryType = Query.QueryTypes.Equal,
                        Value = @object
                    },
                    new Query
                    {
                        FieldName = "GroupID",
                        QueryType = Query.QueryTypes.Equal,
                        Value = _groupID
                    }
                }
            });

            // No record matched this schema, object and group, so a new one is created with those
            // keys. Otherwise the existing record is updated in place, so repeated picks change
            // the stored access type rather than adding rows.
            if (objSecurity == null)
            {
                objSecurity = new ObjectSecurity();
                objSecurity.Schema = schema;
                objSecurity.Object = @object;
                objSecurity.GroupID = _groupID;
            }

            objSecurity.AccessType = (ObjectSecurity.AccessTypes) accessType;
            // Every selection is persisted immediately, with an empty dictionary passed to
            // PerformSave. Closing the form performs no further save.
            objSecurity.PerformSave(new Dictionary<string, string>());
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the static layout. The main tab control is anchored on all sides so it resizes
        /// with the form. Close is the AcceptButton, so pressing Enter closes the form. The Load
        /// handler that builds the tabs is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmObjectSecurity));
            tabMain = new TabControl();
            cmdClose = new Button();
            SuspendLayout();
            // 
            // tabMain
            // 
            tabMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabMain.Location = new Point(0, 0);
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.Size = new Size(527, 215);
            tabMain.TabIndex = 0;
            // 
            // cmdClose
            // 
            cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdClose.Location = new Point(440, 221);
            cmdClose.Name = "cmdClose";
            cmdClose.Size = new Size(75, 23);
            cmdClose.TabIndex = 0;
            cmdClose.Text = "Close";
            cmdClose.UseVisualStyleBackColor = true;
            cmdClose.Click += cmdClose_Click;
            // 
            // frmObjectSecurity
            // 
            AcceptButton = cmdClose;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(527, 256);
            Controls.Add(cmdClose);
            Controls.Add(tabMain);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmObjectSecurity";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Object Security";
            Load += frmObjectSecurity_Load;
            ResumeLayout(false);
        }
    }
}
