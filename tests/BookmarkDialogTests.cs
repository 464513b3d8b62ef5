using System;
using System.Windows.Forms;
using Westwind.valraZo.Forms;
using Xunit;


namespace Westwind.valraZo.Forms.Tests
{
    public class BookmarkDialogTests
    {
        /// <summary>
        /// Opens the dialog owned by a real host window's handle and, once it is shown,
        /// lets the user act on it as a person would.
        /// </summary>
        static DialogResult Run(BookmarkDialog dialog, Action<Control.ControlCollection> user)
        {
            using (var host = new Form())
            {
                host.Show();
                Exception error = null;
                dialog.Shown += (s, e) =>
                {
                    try { user(dialog.Controls); }
                    catch (Exception ex) { error = ex; dialog.Close(); }
                };
                DialogResult result = dialog.ShowDialog(host.Handle.ToInt32());
                if (error != null)
                    throw error;
                return result;
            }
        }

        static void Click(Control.ControlCollection controls, string name)
        {
            ((Button)controls[name]).PerformClick();
        }

        [Fact]
        public void OpensOwnedByHostHandleWithItsPicture()
        {
            var dialog = new BookmarkDialog();
            object image = null; Form owner = null;

            DialogResult result = Run(dialog, c => { image = ((PictureBox)c["pictureBox1"]).Image; owner = dialog.Owner; dialog.Close(); });

            Assert.NotNull(image);
            Assert.NotNull(owner);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.True(dialog.IsCancelled);
        }

        [Fact]
        public void CancelLeavesTheCallersValues()
        {
            var dialog = new BookmarkDialog { Topic = "intro", LinkText = "Intro", AnchorLink = "top" };

            DialogResult result = Run(dialog, c => { c["txtLabel"].Text = "typed"; Click(c, "btnCancel"); });

            Assert.Equal(DialogResult.Cancel, result);
            Assert.True(dialog.IsCancelled);
            Assert.Equal("intro", dialog.Topic);
            Assert.Equal("Intro", dialog.LinkText);
            Assert.Equal("top", dialog.AnchorLink);
        }
    }
}
