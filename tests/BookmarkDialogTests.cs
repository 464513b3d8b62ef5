/*
 * Tests that drive BookmarkDialog as a user would. A helper shows it modally over a visible host
 * form, runs a scripted action from its Shown event, and rethrows any failure once the modal call
 * returns. Each test sets the caller-facing properties, reads or edits child controls looked up by
 * name, clicks a button by name, then checks the returned DialogResult and the dialog's
 * properties. Because the lookups use string keys, renaming a control in the dialog makes these
 * tests fail at run time.
 */
using System;
using System.Windows.Forms;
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
                // The host is shown first so that its handle exists before it is passed as the
                // dialog's owner.
                host.Show();
                Exception error = null;
                // Shown fires only once the modal loop is running, so the scripted actions act on
                // a live dialog. Catching the failure and closing the dialog lets ShowDialog
                // return instead of leaving the test blocked.
                dialog.Shown += (s, e) =>
                {
                    try { user(dialog.Controls); }
                    catch (Exception ex) { error = ex; dialog.Close(); }
                };
                DialogResult result = dialog.ShowDialog(host.Handle.ToInt32());
                // Rethrowing here makes a failed assertion inside the scripted action fail the
                // test.
                if (error != null)
                    throw error;
                return result;
            }
        }

        /// <summary>
        /// PerformClick runs the button's normal click path. A missing name yields null, so the
        /// call throws and Run reports it.
        /// </summary>
        static void Click(Control.ControlCollection controls, string name)
        {
            ((Button)controls[name]).PerformClick();
        }

        [Fact]
        public void OpensOwnedByHostHandleWithItsPicture()
        {
            var dialog = new BookmarkDialog();
            object image = null;
            Form owner = null;

            // Closing without pressing a button still gives Cancel and sets IsCancelled, as the
            // asserts below check.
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

            // The text typed before Cancel is discarded, and the preset values come back
            // unchanged.
            DialogResult result = Run(dialog, c => { c["txtLabel"].Text = "typed"; Click(c, "btnCancel"); });

            Assert.Equal(DialogResult.Cancel, result);
            Assert.True(dialog.IsCancelled);
            Assert.Equal("intro", dialog.Topic);
            Assert.Equal("Intro", dialog.LinkText);
            Assert.Equal("top", dialog.AnchorLink);
        }

        [Fact]
        public void OkShowsTheCallersValuesAndReturnsWhatWasTyped()
        {
            var dialog = new BookmarkDialog { Topic = "intro", LinkText = "Intro", AnchorLink = "top" };
            string shown = null;

            DialogResult result = Run(dialog, c =>
            {
                // One joined string records the combo, label and anchor text plus the anchor box's
                // Enabled state. "intro|Intro|top|True" shows that a preset AnchorLink arrives
                // with the anchor box enabled.
                shown = string.Join("|", c["comboBox1"].Text, c["txtLabel"].Text, c["txtAnchor"].Text, c["txtAnchor"].Enabled);
                c["comboBox1"].Text = "setup";
                c["txtLabel"].Text = "Setting up";
                Click(c, "btnOk");
            });

            Assert.Equal("intro|Intro|top|True", shown);
            Assert.Equal(DialogResult.OK, result);
            Assert.False(dialog.IsCancelled);
            Assert.Equal("setup", dialog.Topic);
            Assert.Equal("Setting up", dialog.LinkText);
            Assert.Equal("top", dialog.AnchorLink);
        }

        [Fact]
        public void AnchorComesBackOnlyWhenItsBoxIsChecked()
        {
            var checkedDialog = new BookmarkDialog();
            bool enabled = false;
            Run(checkedDialog, c =>
            {
                ((CheckBox)c["chkAnchor"]).Checked = true;
                enabled = c["txtAnchor"].Enabled;
                c["txtAnchor"].Text = "section";
                Click(c, "btnOk");
            });

            var uncheckedDialog = new BookmarkDialog { AnchorLink = "top" };
            // Unchecking the box makes AnchorLink come back empty, even though it started as
            // "top".
            Run(uncheckedDialog, c => { ((CheckBox)c["chkAnchor"]).Checked = false; Click(c, "btnOk"); });

            Assert.True(enabled);
            Assert.Equal("section", checkedDialog.AnchorLink);
            Assert.Equal(string.Empty, uncheckedDialog.AnchorLink);
        }

        [Fact]
        public void UseTopicNameMakesTheTopicTheLinkText()
        {
            var dialog = new BookmarkDialog { Topic = "intro", LinkText = "Intro" };

            // With the box checked, LinkText follows the combo's final text, "setup", rather than
            // the preset "Intro".
            Run(dialog, c => { ((CheckBox)c["chkUseTopicName"]).Checked = true; c["comboBox1"].Text = "setup"; Click(c, "btnOk"); });

            Assert.Equal("setup", dialog.LinkText);
        }
    }
}
