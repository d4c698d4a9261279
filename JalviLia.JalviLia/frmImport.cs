using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using JalviLia.Base.Exceptions;
using JalviLia.Business.Base;
using DataObject = JalviLia.Business.Base.DataObject;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Import of a document written by frmExport: shows how many records of each kind it holds
    /// and, on Import, creates the records whose keys are not in this database and updates the
    /// others, so the exported keys and foreign keys stay as they were.
    /// </summary>
    public partial class frmImport : Form
    {
        #region Constructors

        public frmImport()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public XDocument ImportDocument { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Each object element is one record; its name is the DataObject type's full name.
        /// </summary>
        private IEnumerable<XElement> Records()
        {
            return ImportDocument.Root.Elements("object");
        }

        private static string Kind(XElement record)
        {
            return record.Attribute("name").Value.Split('.').Last();
        }

        private void frmImport_Load(object sender, EventArgs e)
        {
            txtContents.Text = "This file holds:\r\n\r\n" +
                string.Join("\r\n", Records().GroupBy(Kind).Select(kind => $"{kind.Key}: {kind.Count()}")) +
                "\r\n\r\nImport creates the records that are not in this database and updates those that are.";
        }

        /// <summary>
        /// Each record is saved on its own, so a record that fails is reported and the others are
        /// kept. An empty property element stands for null, which SetValue cannot convert for
        /// every type, so it is set directly.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            int created = 0;
            int updated = 0;
            List<string> failures = new List<string>();

            cmdImport.Enabled = false;
            Cursor = Cursors.WaitCursor;
            Communicator.ImportMode = true;
            try
            {
                foreach (XElement record in Records())
                {
                    string kind = Kind(record);
                    string key = record.Elements("property").First(property => property.Attribute("name").Value == kind + "ID").Value;
                    string field = null;

                    try
                    {
                        Type type = typeof(DataObject).Assembly.GetType(record.Attribute("name").Value);
                        DataObject existing = DataObject.GetByPrimaryKey(type, long.Parse(key));
                        DataObject dataObject = existing ?? (DataObject)Activator.CreateInstance(type);

                        foreach (XElement property in record.Elements("property"))
                        {
                            field = property.Attribute("name").Value;
                            if (property.IsEmpty)
                            {
                                type.GetProperty(field).SetValue(dataObject, null);
                            }
                            else
                            {
                                dataObject.SetValue(field, property.Value);
                            }
                        }

                        Dictionary<string, string> errors = new Dictionary<string, string>();
                        if (!dataObject.PerformSave(errors))
                        {
                            failures.Add($"{kind} {key}: " + string.Join(" ", errors.Select(error => $"{error.Key}: {error.Value}")));
                        }
                        else if (existing == null)
                        {
                            created++;
                        }
                        else
                        {
                            updated++;
                        }
                    }
                    catch (ValidationFailedException ex)
                    {
                        failures.Add($"{kind} {key}: {field}: {ex.ErrorMessage.Trim()}");
                    }
                    catch (ConversionException ex)
                    {
                        failures.Add($"{kind} {key}: {field}: {ex.Message}");
                    }
                }
            }
            finally
            {
                Communicator.ImportMode = false;
                Cursor = Cursors.Default;
            }

            txtContents.Text = $"Created {created}, updated {updated}, failed {failures.Count}." +
                (failures.Any() ? "\r\n\r\nNot imported:\r\n" + string.Join("\r\n", failures) : "");
        }

        #endregion
    }
}
