namespace JalviLia.JalviLia
{
	using System.Linq;
	using System.Windows.Forms;

	/// <summary>
	/// A list or combo entry: a record's key and the text shown for it.
	/// </summary>
	internal class IDItem
	{
		public IDItem(long? id, string text)
		{
			this.ID = id;
			this.Text = text;
		}

		public long? ID { get; }

		public string Text { get; }

		public override string ToString()
		{
			return this.Text;
		}

		/// <summary>
		/// Selects the combo's entry with the given key, or none.
		/// </summary>
		public static void Select(ComboBox combo, long? id)
		{
			combo.SelectedItem = combo.Items.Cast<IDItem>().FirstOrDefault(item => item.ID == id);
		}
	}
}
