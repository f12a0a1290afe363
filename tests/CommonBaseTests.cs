/*
 * Checks the shared progress window: CreateObj sets a total and a title, ShowProgress reports a
 * count and returns whether the caller may go on, and CloseProgress removes the window.
 */
using System.Linq;
using System.Windows.Forms;
using CommonBase;
using Xunit;

namespace Tests
{
    public class CommonBaseTests
    {
        /// <summary>
        /// Single fails when no form or more than one holds a ProgressBar, so each fact closes what
        /// it opens.
        /// </summary>
        static Form ProgressWindow() => Application.OpenForms.Cast<Form>().Single(f => f.Controls.OfType<ProgressBar>().Any());

        [Fact]
        public void ProgressWindowShowsPercentAndCloses()
        {
            myProgress.CreateObj(200, "Upload");
            Assert.True(myProgress.ShowProgress(50));
            Form window = ProgressWindow();
            // A count of 50 out of 200 shows as 25 % in the title, while the bar takes the raw 50.
            Assert.Equal("Upload ... 25 %", window.Text);
            Assert.Equal(50, window.Controls.OfType<ProgressBar>().Single().Value);
            myProgress.CloseProgress();
            Assert.DoesNotContain(window, Application.OpenForms.Cast<Form>());
        }

        [Fact]
        public void UserCloseStopsTheCaller()
        {
            myProgress.CreateObj(10, "Read");
            ProgressWindow().Close();
            // A window closed by hand makes ShowProgress return false; a new CreateObj starts
            // over.
            Assert.False(myProgress.ShowProgress(1));
            myProgress.CreateObj(10, "Read");
            Assert.True(myProgress.ShowProgress(1));
            myProgress.CloseProgress();
        }
    }
}
