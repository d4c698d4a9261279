/*
 * Exposes the application's image resources as static fields, some under names that differ from
 * the resource name. Each field reads its resource once, when the class is first used, and every
 * caller then shares that same Image object. The fields are public and not readonly, so assigning
 * or disposing one affects every user of it.
 */
using System.Collections.Generic;
using System.Drawing;

namespace JalviLia.Base.Images
{
    public static class Images
    {
        /// <summary>
        /// The field name differs from the resource it loads, EditDocumentIcon.
        /// </summary>
        public static Image IncidentReport = Properties.Resources.EditDocumentIcon;
        public static Image Operations = Properties.Resources.OperationsIcon;
        public static Image Members = Properties.Resources.MembersIcon;
        public static Image NewIcon = Properties.Resources.New;
        public static Image ListIcon = Properties.Resources.List;
        public static Image ApprovalIcon = Properties.Resources.Approval;
        public static Image PendingIcon = Properties.Resources.Pending;
        public static Image Shifts = Properties.Resources.Shift;
        public static Image Wizard = Properties.Resources.Wizard;
        public static Image Log = Properties.Resources.Log;
        public static Image OnCall = Properties.Resources.OnCall;
        public static Image CallForService = Properties.Resources.CallForService;
        public static Image Pencil = Properties.Resources.Pencil;
        public static Image Delete = Properties.Resources.Delete;
        public static Image Login = Properties.Resources.Login;
        public static Image Exit = Properties.Resources.Exit;
        public static Image Security = Properties.Resources.Security;
        public static Image User = Properties.Resources.User;
        public static Image Group = Properties.Resources.Group;
        public static Image Approvers = Properties.Resources.Approvers;
        public static Image Logout = Properties.Resources.Logout;
        public static Image Printer = Properties.Resources.Printer;
        public static Image Settings = Properties.Resources.Settings;
        public static Image Exclamation = Properties.Resources.Exclamation;
        /// <summary>
        /// Loads the resource named in lowercase, "loading".
        /// </summary>
        public static Image Loading = Properties.Resources.loading;
        public static Image ResetPassword = Properties.Resources.ResetPassword;
        public static Image Location = Properties.Resources.Location;
        public static Image Question = Properties.Resources.Question;
        public static Image Ticket = Properties.Resources.Ticket;
        public static Image Support = Properties.Resources.Support;
        public static Image WPLogo = Properties.Resources.WPLogo;
        public static Image Attachment = Properties.Resources.Attachment;
        public static Image Hide = Properties.Resources.Hide;
        /// <summary>
        /// Maps to the resource named Email_Settings.
        /// </summary>
        public static Image EmailSettings = Properties.Resources.Email_Settings;
        public static Image Vehicle = Properties.Resources.Vehicle;
        public static Image Community = Properties.Resources.Community;
        public static Image Vehicle_Front = Properties.Resources.Vehicle_Front;
    }
}
