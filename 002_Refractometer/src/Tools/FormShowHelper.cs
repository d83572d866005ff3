using System.Windows.Forms;

namespace Tools
{
    public static class FormShowHelper
    {
        /// <summary>
        /// Shows the form modally, centred, with the given border, and disposes it afterwards.
        /// </summary>
        public static DialogResult ShowDialog(Form form, FormBorderStyle borderStyle)
        {
            using (form)
            {
                form.FormBorderStyle = borderStyle;
                form.StartPosition = FormStartPosition.CenterScreen;
                return form.ShowDialog();
            }
        }
    }
}
