/*
 * Fills the list view with every public static field of Images. Each field's name is both the
 * image key and the item text, so each item shows its own icon.
 */
namespace JalviLia.JalviLia
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using global::JalviLia.Base.Images;
	using Base.Forms;

	/// <summary>
	/// Shows every icon of JalviLia.Base.Images with its name.
	/// </summary>
	public partial class frmIconCredits : BaseForm, IStaticForm
	{
		public frmIconCredits()
		{
			InitializeComponent();
		}

		private void frmIconCredits_Load(object sender, EventArgs e)
		{
			foreach (FieldInfo field in typeof(Images).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				// Each value is cast to Image, so a public static field of another type would
				// throw here.
				imlIcons.Images.Add(field.Name, (Image)field.GetValue(null));
				lvwIcons.Items.Add(field.Name, field.Name);
			}
		}

		private void cmdClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
