using System;
using System.Windows.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Entry of a report's geographic location as latitude and longitude. Both empty clears the
    /// location; a value that is not a number, or out of range, keeps the dialog open.
    /// </summary>
    public partial class frmLocationSelector : Form
    {
        public frmLocationSelector()
        {
            InitializeComponent();
        }

        public float? Latitude { get; set; }

        public float? Longitude { get; set; }

        private void frmLocationSelector_Load(object sender, EventArgs e)
        {
            txtLatitude.Text = Latitude?.ToString();
            txtLongitude.Text = Longitude?.ToString();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (txtLatitude.Text.Trim() == string.Empty && txtLongitude.Text.Trim() == string.Empty)
            {
                Latitude = null;
                Longitude = null;
            }
            else if (float.TryParse(txtLatitude.Text, out float latitude) && Math.Abs(latitude) <= 90 &&
                float.TryParse(txtLongitude.Text, out float longitude) && Math.Abs(longitude) <= 180)
            {
                Latitude = latitude;
                Longitude = longitude;
            }
            else
            {
                MessageBox.Show("Enter a latitude from -90 to 90 and a longitude from -180 to 180.", "Location", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
