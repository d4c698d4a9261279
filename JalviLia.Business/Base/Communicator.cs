using System;
using JalviLia.Business.Base.CustomEventArgs;

namespace JalviLia.Business.Base
{
    /// <summary>
    /// Communicates between communities and messenger clients...used primarily for opening GUI screens.
    /// </summary>
    public static class Communicator
    {
        /// <summary>
        /// Global flag shared across the whole process.
        /// </summary>
        public static bool ImportMode;

        /// <summary>
        /// Called whenever back-end code wants to open a new window.
        /// </summary>
        public static event EventHandler<OpenScreenEventArgs> OpenScreen;

        /// <summary>
        /// Called whenever back-end code wants to display a message box to the user.
        /// </summary>
        public static event EventHandler<MessageBoxEventArgs> MessageBoxDialog;

        /// <summary>
        /// Called whenever back-end code wants to display a save file dialog to the user.
        /// </summary>
        public static event EventHandler<SaveFileDialogEventArgs> SaveFileDialog;

        /// <summary>
        /// Called whenever back-end code wants to write something to a file path.
        /// </summary>
        public static event EventHandler<WriteFileEventArgs> WriteFile;

        /// <summary>
        /// Each Invoke method does nothing when no handler is subscribed, so back-end code gets no
        /// response unless a front end has attached.
        /// </summary>
        internal static void InvokeOpenScreen(object sender, OpenScreenEventArgs e)
        {
            OpenScreen?.Invoke(sender, e);
        }

        internal static void InvokeMessageBoxDialog(object sender, MessageBoxEventArgs e)
        {
            MessageBoxDialog?.Invoke(sender, e);
        }

        internal static void InvokeSaveFileDialog(object sender, SaveFileDialogEventArgs e)
        {
            SaveFileDialog?.Invoke(sender, e);
        }

        internal static void InvokeWriteFile(object sender, WriteFileEventArgs e)
        {
            WriteFile?.Invoke(sender, e);
        }
    }
}
