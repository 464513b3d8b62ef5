using System;
using System.Windows.Forms;


namespace Westwind.valraZo.Forms.Example
{
    /// <summary>
    /// Opens the dialog as a host program does: owned by the host window's handle,
    /// with Topic, LinkText and AnchorLink from the command line, then prints the result.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Form host = new Form();
            host.Text = "Host";
            host.Show();

            BookmarkDialog dialog = new BookmarkDialog();
            dialog.Topic = args.Length > 0 ? args[0] : string.Empty;
            dialog.LinkText = args.Length > 1 ? args[1] : string.Empty;
            dialog.AnchorLink = args.Length > 2 ? args[2] : string.Empty;

            Console.WriteLine(dialog.ShowDialog(host.Handle.ToInt32()));
            Console.WriteLine(dialog.IsCancelled);
            Console.WriteLine(dialog.Topic);
            Console.WriteLine(dialog.LinkText);
            Console.WriteLine(dialog.AnchorLink);
        }
    }
}
