/*
 * Shows a plain window holding one 120-pixel-wide BorderlessButton captioned "Hover me" and runs
 * the message loop.
 */
using System;
using System.Windows.Forms;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Controls.Add(new BorderlessButton.BorderlessButton() { Text = "Hover me", Width = 120 });
            Application.Run(form);
        }
    }
}
