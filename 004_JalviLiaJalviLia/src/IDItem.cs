namespace JalviLia.JalviLia
{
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
	}
}
