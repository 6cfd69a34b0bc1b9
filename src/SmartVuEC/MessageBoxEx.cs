using System.Windows.Forms;

namespace SmartVuEC
{
    /// <summary>
    /// Message boxes of the program; with an owner they open over that window.
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return Disown(owner, MessageBox.Show(owner, text));
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Disown(owner, MessageBox.Show(owner, text, caption, buttons, icon));
        }

        // Mono's MessageBox leaves its closed box owned by the owner; a form still owned when the program exits is
        // finalized after GDI+ has gone and ends the process with a fatal exception, so the box is disposed here.
        private static DialogResult Disown(IWin32Window owner, DialogResult result)
        {
            Form form = owner as Form;
            if (form != null)
            {
                foreach (Form owned in form.OwnedForms)
                {
                    if (owned.GetType().DeclaringType == typeof(MessageBox))
                    {
                        owned.Dispose();
                    }
                }
            }
            return result;
        }
    }
}
