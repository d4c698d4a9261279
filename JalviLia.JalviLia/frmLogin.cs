using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalviLia.Base;
using JalviLia.Business.Security;
using JalviLia.JalviLia.Base.Forms;
using DataObject = JalviLia.Business.Base.DataObject;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Lets a user in: the password is checked by Authenticator, the user's groups become the
    /// current security groups and the dashboard sets itself up for them.
    /// </summary>
    public partial class frmLogin : BaseForm, IStaticForm
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void cmdLogin_Click(object sender, EventArgs e)
        {
            long userID;
            HashSet<long> securityGroups;

            // An unknown user, a wrong password and a user in no group are all refused alike.
            try
            {
                userID = Authenticator.Authenticate(txtUsername.Text, txtPassword.Text, out _);
                securityGroups = User.GetSecurityGroupsByUserID(userID);
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show("The user name or password is not correct.", "Login Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Clear();
                txtPassword.Focus();
                return;
            }

            Program.CurrentUserID = userID;
            Program.CurrentSecurityGroups = securityGroups;
            ((frmParent)MDIParentForm).SetupForm(true);
            this.Close();

            if (DataObject.GetByPrimaryKey<User>(userID).ForceChangePassword)
            {
                OpenStaticForm<frmUserPasswordReset>(new Dictionary<string, object> { { "userid", userID } });
            }
        }
    }
}
