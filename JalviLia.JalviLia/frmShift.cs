/*
 * Edits a shift, its briefing and the briefing's assignments in one form. OnInitialize fills the
 * pick lists with every vehicle, division, assignment type, service, member and district, and
 * PostInitialize loads the stored briefing and fills the assignment grid. The assignment editor
 * works on the _assignment field: New clears it, Edit reads one record by the grid row's key, and
 * Save writes it along with its members, districts and checkbacks. After saving or removing an
 * assignment, the editor is reset through cmdNewAssignment_Click, which also reloads the grid.
 */
namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Business.Division;
	using Business.Member;
	using Business.Operation;
	using Base.Forms;
	using DataObject = global::JalviLia.Business.Base.DataObject;

	/// <summary>
	/// A shift with its times, its briefing and the briefing's assignments. The shift is saved
	/// first and then its briefing, whose PostSave points the shift back at it. Assignments hang
	/// off the briefing, so the first assignment saves the shift and briefing before it.
	/// </summary>
	public partial class frmShift : DataForm
	{
		/// <summary>
		/// Starts as an unsaved briefing with a null BriefingID. LoadAssignments and
		/// cmdSaveAssignment_Click read that null as "no briefing stored yet".
		/// </summary>
		private Briefing _briefing = new Briefing();
		/// <summary>
		/// The assignment in the editor, read afresh on Edit; null while a new one is entered.
		/// </summary>
		private Assignment _assignment;

		public frmShift()
		{
			InitializeComponent();
		}

		public override Type DataObjectType
		{
			get { return typeof(Shift); }
		}

		public override void OnInitialize()
		{
			this.txtStartTime.Tag = new Dictionary<string, string>() {
				{ "datafield", "StartTime" }
			};
			this.txtEndTime.Tag = new Dictionary<string, string>() {
				{ "datafield", "EndTime" }
			};

			// Each combo and checked list holds IDItem entries, a key with its display text.
			// Selections are read back by key, and IDItem.Select chooses an entry by key.
			foreach (Vehicle vehicle in DataObject.GetManyByQuery<Vehicle>())
			{
				this.cboVehicle.Items.Add(new IDItem(vehicle.VehicleID, vehicle.VehicleNumber));
			}
			foreach (Division division in DataObject.GetManyByQuery<Division>())
			{
				this.cboDivision.Items.Add(new IDItem(division.DivisionID, division.Name));
			}
			foreach (AssignmentType type in DataObject.GetManyByQuery<AssignmentType>())
			{
				this.cboAssignmentType.Items.Add(new IDItem(type.AssignmentTypeID, type.Description));
			}
			foreach (AssignmentService service in DataObject.GetManyByQuery<AssignmentService>())
			{
				this.cboAssignmentService.Items.Add(new IDItem(service.AssignmentServiceID, service.ServiceNumber));
			}
			foreach (Member member in DataObject.GetManyByQuery<Member>())
			{
				this.clbMembers.Items.Add(new IDItem(member.MemberID, $"{member.MemberNumber} - {member.Name}"));
			}
			foreach (District district in DataObject.GetManyByQuery<District>())
			{
				this.clbDistricts.Items.Add(new IDItem(district.DistrictID, $"{district.Number} - {district.Name}"));
			}
		}

		public override void PostInitialize()
		{
			// A loaded shift without a briefing keeps the blank _briefing, so the next SaveShift
			// creates the briefing.
			long? briefingID = this.GetValue<long?>("BriefingID");
			if (this.CurrentViewMode == ViewMode.Load && briefingID != null)
			{
				_briefing = DataObject.GetByPrimaryKey<Briefing>(briefingID.Value);
				this.txtMissing.Text = _briefing.Missing;
				this.txtProcedure.Text = _briefing.Procedure;
				this.txtNotes.Text = _briefing.Notes;
			}
			// Also runs for a new shift; the grid then stays empty and the swap list holds only
			// the blank choice.
			LoadAssignments();
		}

		/// <summary>
		/// Saves the shift, then its briefing. Both are read again afterwards, because
		/// Briefing.PostSave changed the stored shift and not the one this form holds.
		/// </summary>
		private bool SaveShift()
		{
			if (!this.Save())
			{
				return false;
			}

			_briefing.Missing = this.txtMissing.Text;
			_briefing.Procedure = this.txtProcedure.Text;
			_briefing.Notes = this.txtNotes.Text;
			_briefing.ShiftID = this.GetPrimaryKey();
			if (!_briefing.PerformSave(new Dictionary<string, string>()))
			{
				return false;
			}

			this.LoadWithPrimaryKey(this.GetPrimaryKey().Value);
			_briefing = DataObject.GetByPrimaryKey<Briefing>(_briefing.BriefingID.Value);
			return true;
		}

		/// <summary>
		/// Fills the grid with the briefing's assignments and the swap choices with all of them
		/// but the one in the editor.
		/// </summary>
		private void LoadAssignments()
		{
			this.grdAssignments.Rows.Clear();
			this.cboSwapAssignment.Items.Clear();
			// The blank entry has a null ID. Choosing it gives the assignment no swap partner.
			this.cboSwapAssignment.Items.Add(new IDItem(null, string.Empty));
			if (_briefing.BriefingID == null)
			{
				return;
			}

			foreach (Assignment assignment in _briefing.Assignments)
			{
				int index = this.grdAssignments.Rows.Add(assignment.VehicleDisplay, assignment.DivisionDisplay, assignment.TypeServiceDisplay,
					assignment.AssignmentDisplay, assignment.DistrictsDisplay, assignment.SwapDisplay,
					string.Join("; ", assignment.Checkbacks.Select(cb => cb.Description)));
				this.grdAssignments.Rows[index].Tag = assignment.AssignmentID;

				// While _assignment is null every assignment is offered. When editing, the
				// assignment's own row is skipped so it cannot be chosen as its own partner.
				if (assignment.AssignmentID != _assignment?.AssignmentID)
				{
					this.cboSwapAssignment.Items.Add(new IDItem(assignment.AssignmentID, assignment.AssignmentDisplay));
				}
			}
		}

		private static void Check(CheckedListBox list, IEnumerable<long?> ids)
		{
			for (int i = 0; i < list.Items.Count; i++)
			{
				// Every item is set explicitly, so an item whose ID is not in ids is unchecked. An
				// empty ids array therefore clears the whole list.
				list.SetItemChecked(i, ids.Contains(((IDItem)list.Items[i]).ID));
			}
		}

		private static List<long> CheckedIDs(CheckedListBox list)
		{
			// Uses ID.Value, which relies on every item in these lists carrying a key. They were
			// filled from stored records.
			return list.CheckedItems.Cast<IDItem>().Select(item => item.ID.Value).ToList();
		}

		private void cmdNewAssignment_Click(object sender, EventArgs e)
		{
			// Cleared before LoadAssignments so that the swap list again offers all assignments.
			_assignment = null;
			LoadAssignments();
			foreach (ComboBox combo in new[] { cboVehicle, cboDivision, cboAssignmentType, cboAssignmentService })
			{
				combo.SelectedItem = null;
			}
			Check(this.clbMembers, new long?[0]);
			Check(this.clbDistricts, new long?[0]);
			this.txtCheckbacks.Text = string.Empty;
		}

		private void cmdEditAssignment_Click(object sender, EventArgs e)
		{
			if (this.grdAssignments.CurrentRow == null)
			{
				return;
			}

			// The row's Tag holds the AssignmentID set in LoadAssignments. _assignment is set
			// before the reload so the edited assignment is left out of its own swap choices.
			_assignment = DataObject.GetByPrimaryKey<Assignment>((long)this.grdAssignments.CurrentRow.Tag);
			LoadAssignments();
			IDItem.Select(this.cboVehicle, _assignment.VehicleID);
			IDItem.Select(this.cboDivision, _assignment.DivisionID);
			IDItem.Select(this.cboAssignmentType, _assignment.AssignmentTypeID);
			IDItem.Select(this.cboAssignmentService, _assignment.AssignmentServiceID);
			IDItem.Select(this.cboSwapAssignment, _assignment.SwapAssignmentID);
			Check(this.clbMembers, _assignment.AssignmentMembers.Select(am => am.MemberID));
			Check(this.clbDistricts, _assignment.AssignmentDistricts.Select(ad => ad.DistrictID));
			this.txtCheckbacks.Lines = _assignment.Checkbacks.Select(cb => cb.Description).ToArray();
		}

		private void cmdSaveAssignment_Click(object sender, EventArgs e)
		{
			// The display operations of the grid need all four.
			if (new[] { cboVehicle, cboDivision, cboAssignmentType, cboAssignmentService }.Any(combo => combo.SelectedItem == null))
			{
				MessageBox.Show("Choose a vehicle, division, type and service.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// For a shift without a stored briefing, the shift and briefing are saved first so
			// that the assignment has a BriefingID. If that save fails, nothing is written.
			if (_briefing.BriefingID == null && !SaveShift())
			{
				return;
			}

			// When editing, this updates the record read on Edit; otherwise a new record is
			// created.
			Assignment assignment = _assignment ?? new Assignment();
			assignment.BriefingID = _briefing.BriefingID;
			assignment.VehicleID = ((IDItem)this.cboVehicle.SelectedItem).ID;
			assignment.DivisionID = ((IDItem)this.cboDivision.SelectedItem).ID;
			assignment.AssignmentTypeID = ((IDItem)this.cboAssignmentType.SelectedItem).ID;
			assignment.AssignmentServiceID = ((IDItem)this.cboAssignmentService.SelectedItem).ID;
			// Assignment.PostSave releases the old partner and points the new one back here.
			assignment.SwapAssignmentID = ((IDItem)this.cboSwapAssignment.SelectedItem)?.ID;
			assignment.DoSwap = assignment.SwapAssignmentID != null;
			if (!assignment.PerformSave(new Dictionary<string, string>()))
			{
				return;
			}

			// Runs after PerformSave, so a new assignment already has the AssignmentID that its
			// members and districts refer to.
			assignment.UpdateAssignmentMembers(CheckedIDs(this.clbMembers));
			assignment.UpdateAssignmentDistricts(CheckedIDs(this.clbDistricts));

			// One checkback per line: lines already stored stay, the others are added or deleted.
			List<string> lines = this.txtCheckbacks.Lines.Where(line => line.Trim() != string.Empty).ToList();
			foreach (Checkback checkback in assignment.Checkbacks)
			{
				// Example: stored checkbacks "A" and "B", entered lines "B" and "C". "A" is not
				// found and is deleted, "B" is taken off the list, and "C" remains to be added
				// below. Matching is on exact text, and Remove takes one occurrence per stored
				// checkback. So with two stored "A" and one "A" line, one is kept and one is
				// deleted.
				if (!lines.Remove(checkback.Description))
				{
					checkback.Delete();
				}
			}
			foreach (string line in lines)
			{
				// Only lines that matched no stored checkback are left here.
				new Checkback() { AssignmentID = assignment.AssignmentID, Description = line }.PerformSave(new Dictionary<string, string>());
			}

			cmdNewAssignment_Click(sender, e);
		}

		private void cmdRemoveAssignment_Click(object sender, EventArgs e)
		{
			if (this.grdAssignments.CurrentRow == null)
			{
				return;
			}

			Assignment assignment = DataObject.GetByPrimaryKey<Assignment>((long)this.grdAssignments.CurrentRow.Tag);
			// Saved without a partner first, so PostSave releases the partner.
			assignment.SwapAssignmentID = null;
			assignment.DoSwap = false;
			// The members, districts and checkbacks are removed before the assignment itself is
			// deleted.
			assignment.PerformSave(new Dictionary<string, string>());
			assignment.UpdateAssignmentMembers(new List<long>());
			assignment.ClearAssignmentDistricts();
			foreach (Checkback checkback in assignment.Checkbacks)
			{
				checkback.Delete();
			}
			assignment.Delete();

			cmdNewAssignment_Click(sender, e);
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			// The form closes only when both the shift and its briefing were saved; otherwise it
			// stays open with the entered values.
			if (SaveShift())
			{
				this.Close();
			}
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
