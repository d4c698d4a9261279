using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalviLia.Base;
using JalviLia.Business.Base;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.JalviLia.Base
{
  public static class Extensions
  {
    /// <summary>
    /// Looked up once by reflection because OnValidating and OnValidated are protected; Validate
    /// raises both events on any control through them.
    /// </summary>
    private static readonly MethodInfo onValidating = typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic);
    private static readonly MethodInfo onValidated = typeof(Control).GetMethod("OnValidated",   BindingFlags.Instance | BindingFlags.NonPublic);

    /// <summary>
    ///   Valideer een control
    /// </summary>
    /// <param name="control">
    ///   Een <see cref="Control" />
    /// </param>
    public static void Validate(this Control control)
    {
      var e = new System.ComponentModel.CancelEventArgs();
      // Validated follows regardless of whether a handler set Cancel on e.
      onValidating.Invoke(control, new Object[] { e });

      onValidated.Invoke(control, new Object[] { EventArgs.Empty });
    }

    /// <summary>
    ///   Behandelt de standaard formuliersetup, het datagrid
    /// </summary>
    /// <param name="dgv">
    ///   Een <see cref="DataGridView" />
    /// </param>
    /// <param name="listSetupInformation">
    ///   Een <see cref="ListSetupInformation" />
    /// </param>
    public static void SetupByListSetupInformation(this DataGridView dgv, ListSetupInformation listSetupInformation)
    {
      // Voeg de knoppeninformatie toe
      foreach (var menu in listSetupInformation.Menus)
      {
        // Button columns come first, ahead of the data columns.
        var col = new DataGridViewButtonColumn();
        col.HeaderText = menu.DisplayText;
        // The row loop finds each button cell by this same whitespace-stripped name, so both
        // places must use the same transform.
        col.Name = menu.DisplayText.RemoveAllWhitespaces();
        dgv.Columns.Add(col);
      }
      // Voeg de kolominformatie toe
      foreach (var col in listSetupInformation.Columns)
      {
        DataGridViewColumn c = null;
        switch (col.Type)
        {
        case LSIColumn.Types.Text:
          c = new DataGridViewTextBoxColumn();
          break;
        case LSIColumn.Types.Checkbox:
          c = new DataGridViewCheckBoxColumn();
          break;
        }

        // Zero means no override, so the column keeps its default width.
        if (col.WidthOverride != 0)
          c.Width = col.WidthOverride;

        if (col.DisplayText != null)
          // Kijk naar de overschreven weergavetekst
          c.HeaderText = col.DisplayText;
        else
          // Kijk in de standaardwaarden
          c.HeaderText = col.DBName.CamelCaseToDisplay();

        // Cells are addressed by DBName below, so it doubles as the column name.
        c.Name = col.DBName;

        dgv.Columns.Add(c);
      }

      foreach (var row in listSetupInformation.Rows)
      {
        // Voeg een nieuwe rij toe
        var r = AddNewRow(dgv);
        // Koppel de primary key
        r.Tag = row.PrimaryKey;

        // Koppel knopinformatie
        foreach (var menu in listSetupInformation.Menus)
        {
          var dgvbc = new DataGridViewButtonCell();
          dgvbc.Value = menu.DisplayText;
          // A click handler reads these exact lowercase keys from the cell's Tag.
          var objDictionary = new Dictionary<String, Object>
          {
            {"primarykey", row.PrimaryKey},
            {"handler", menu.Handler},
            {"data", menu.Data},
          };
          dgvbc.Tag = objDictionary;
          // Replaces AddNewRow's placeholder button cell with the tagged one.
          r.Cells[menu.DisplayText.RemoveAllWhitespaces()] = dgvbc;
        }

        foreach (var cell in row.Cells)
        {
          DataGridViewCell c = null;
          // First throws InvalidOperationException when no column has this DBName; with duplicate
          // DBNames the first column's type wins.
          switch (listSetupInformation.Columns.Where(col => col.DBName == cell.DBName).First().Type)
          {
          case LSIColumn.Types.Text:
            c = new DataGridViewTextBoxCell();
            break;
          case LSIColumn.Types.Checkbox:
            c = new DataGridViewCheckBoxCell();
            break;
          }

          c.Value = cell.Value;
          r.Cells[cell.DBName] = c;
        }
      }
    }

    /// <summary>
    ///   Voeg een nieuwe rij toe
    /// </summary>
    /// <param name="dgv">
    ///   Een <see cref="DataGridView" />
    /// </param>
    /// <returns>
    ///   Een <see cref="DataGridViewRow" />
    /// </returns>
    private static DataGridViewRow AddNewRow(DataGridView dgv)
    {
      var row = new DataGridViewRow();

      foreach (DataGridViewColumn c in dgv.Columns)
      {
        DataGridViewCell cell = null;

        if (c is DataGridViewButtonColumn)
          cell = new DataGridViewButtonCell();
        if (c is DataGridViewCheckBoxColumn)
          cell = new DataGridViewCheckBoxCell();
        if (c is DataGridViewTextBoxColumn)
          cell = new DataGridViewTextBoxCell();

        row.Cells.Add(cell);
      }

      dgv.Rows.Add(row);

      return dgv.Rows[dgv.Rows.Count - 1];
    }

    /// <summary>
    ///   Probeert item met de gegeven key te vinden in de huidige collectie. Zoekt zo nodig recursief in de child items.
    /// </summary>
    /// <param name="collection">
    ///   Een <see cref="ToolStripItemCollection" />
    /// </param>
    /// <param name="key">
    ///   Een <see cref="System.String" />
    /// </param>
    /// <returns>
    ///   Een <see cref="ToolStripItem" />
    /// </returns>
    public static ToolStripItem FindToolStripItem(this ToolStripItemCollection collection, string key)
    {
      // Depth first: an item's submenu is searched before its later siblings, so a nested match
      // can win over a same-named sibling. Name comparison is ordinal and case-sensitive, and the
      // result is null when nothing matches.
      foreach (ToolStripItem item in collection)
      {
        if (item.Name == key)
        {
          return item;
        }

        if (item is ToolStripDropDownItem)
        {
          ToolStripItem result = FindToolStripItem(((ToolStripDropDownItem)item).DropDownItems, key);
          if (result != null)
          {
            return result;
          }
        }
      }
      
      return null;
    }
    
    /// <summary>
    ///   Past een Where LINQ statement toe op een collectie van controls
    /// </summary>
    /// <param name="collection">
    ///   Een <see cref="Control.ControlCollection" />
    /// </param>
    /// <param name="action">
    ///   Een <see cref="Func{Control,Boolean}" />
    /// </param>
    /// <returns>
    ///   Een <see cref="IEnumerable{Control}" />
    /// </returns>
    public static IEnumerable<Control> Where(this Control.ControlCollection collection, Func<Control, bool> action)
    {
      // ControlCollection is non-generic, so LINQ's Where does not apply to it directly. Filtering
      // is lazy and runs on enumeration.
      foreach (Control c in collection)
      {
        if (action(c))
          yield return c;
      }
    }
    
    /// <summary>
    ///   Maakt een lijst van DataGridViewRows
    /// </summary>
    /// <param name="list">
    ///   Een <see cref="DataGridViewSelectedRowCollection" />
    /// </param>
    /// <returns>
    ///   Een <see cref="List{DataGridViewRow}" />
    /// </returns>
    public static List<DataGridViewRow> ToList(this DataGridViewSelectedRowCollection list)
    {
      // Later selection changes do not alter the returned list, though the rows themselves are
      // shared.
      var l = new List<DataGridViewRow>();

      foreach (DataGridViewRow row in list)
        l.Add(row);

      return l;
    }
  }
}
