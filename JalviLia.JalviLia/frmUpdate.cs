namespace JalviLia.JalviLia
{
	using System;
	using System.Windows.Forms;
	using CustomEventArgs;
	using Base.Forms;

	/// <summary>
	/// Lists the assemblies the update server holds newer versions of (Data["UpdateEventArgs"]),
	/// and lets the user snooze the reminder or update now.
	/// </summary>
	public partial class frmUpdate : BaseForm, IStaticForm
	{
		public frmUpdate()
		{
			InitializeComponent();
		}

		private UpdateEventArgs UpdateEventArgs
		{
			get { return (UpdateEventArgs)Data["UpdateEventArgs"]; }
		}

		private void frmUpdate_Load(object sender, EventArgs e)
		{
			foreach (UpdateEventArgs.UpdateEventArgsDetail detail in UpdateEventArgs.AssembliesToUpdate)
			{
				grdAssemblies.Rows.Add(detail.AssemblyName, detail.OldVersion, detail.NewVersion);
			}
		}

		/// <summary>
		/// The updater checks again after the chosen minutes.
		/// </summary>
		private void cmdSnooze_Click(object sender, EventArgs e)
		{
			((frmParent)MDIParentForm).SnoozeUpdate((int)nudMinutes.Value);
			this.Close();
		}

		/// <summary>
		/// Closed first, so BeginUpdate disables only the other children.
		/// </summary>
		private void cmdUpdate_Click(object sender, EventArgs e)
		{
			this.Close();
			((frmParent)MDIParentForm).BeginUpdate(UpdateEventArgs.AssembliesToUpdate);
		}
	}
}
