/*
 * Drives each options page the way the options dialog would, through a Host, and checks that a
 * change in one control reaches the licence page's property, its field in Profile0String and the
 * preview. It then applies the page and builds a second host on the same folder, so the value must
 * survive storage. Further tests check a page's defaults on first opening, saving and loading a
 * profile, an empty profile file, and the details and messages on the licence page.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SQLinFormVSIX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The option pages, opened through the package as the options dialog opens them.
    /// </summary>
    public class PageTests
    {
        /// <summary>
        /// Changes one control; the value must show in the licence page, in Profile0String and in
        /// the preview, and come back from storage after the page is applied.
        /// </summary>
        private static void AssertChangeShows(Type pageType, Action<Control> change, Func<OptionsLicenseDialog, object> property, object value, int position, string stored, string inPreview)
        {
            using (Host host = new Host())
            {
                Control page = host.Open(pageType);
                // Checking first that the text is absent shows the change, not the defaults,
                // produced it.
                Assert.DoesNotContain(inPreview, Host.Preview(page));
                change(page);
                Assert.Equal(value, property(host.Licence));
                // Position is 1-based, so 34 is the 34th '|'-separated field.
                Assert.Equal(stored, Host.Position(host.Licence.Profile0String, position));
                Assert.Contains(inPreview, Host.Preview(page));

                // Apply must return true before a fresh host can read the stored values. The
                // restarted host is not disposed; the outer using deletes the shared folder.
                Assert.True(host.Package.GetDialogPage(pageType).Apply());
                Host restarted = new Host(host.Folder);
                Assert.Equal(value, property(restarted.Licence));
                Assert.Equal(host.Licence.Profile0String, restarted.Licence.Profile0String);
            }
        }

        [Fact]
        public void MainOptionsJustifiesKeywords()
        {
            AssertChangeShows(typeof(OptionsVS1Dialog), page => Host.Find<RadioButton>(page, "Keywords right justified").Checked = true,
                l => l.JustifyRightKeyword, true, 34, "True", "\n    FROM");
        }

        [Fact]
        public void KeywordsChangesTheCase()
        {
            // Index 1 shows up both as the property value and as the stored text "1".
            AssertChangeShows(typeof(OptionsVS6Dialog), page => Host.Beside<ComboBox>(page, "Keyword case:").SelectedIndex = 1,
                l => l.UpperLowerCase, 1, 3, "1", "select\n");
        }

        [Fact]
        public void LineBreaksBreaksAfterAndOr()
        {
            AssertChangeShows(typeof(OptionsVS2Dialog), page => Host.Find<CheckBox>(page, "After AND/OR").Checked = true,
                l => l.LinebreakAfterANDOR, true, 15, "True", " AND\n");
        }

        [Fact]
        public void AlignmentAndCommentsDeletesComments()
        {
            AssertChangeShows(typeof(OptionsVS3Dialog), page => Host.Find<CheckBox>(page, "Delete comments").Checked = true,
                l => l.DeleteComments, true, 35, "True", "     c    AS zz\n");
        }

        [Fact]
        public void AlignmentAndCommentsKeepsTheColumnOfAS()
        {
            // The preview line is traced as 5 spaces, "a" and 13 spaces, which makes 19
            // characters, so AS starts at column 20.
            AssertChangeShows(typeof(OptionsVS3Dialog), page => { Host.Find<CheckBox>(page, "AS at a fixed column").Checked = true; Host.Beside<NumericUpDown>(page, "Column of AS:").Value = 20; },
                l => l.alignmentAsPositionNumber, 20, 74, "20", "     a             AS x");
        }

        [Fact]
        public void WhiteSpacesPutsSpacesOutsideBrackets()
        {
            // The property keeps index 3, while field 67 stores "True" rather than "3".
            AssertChangeShows(typeof(OptionsVS5Dialog), page => Host.Beside<ComboBox>(page, "Brackets:").SelectedIndex = 3,
                l => l.SpaceBracketChoice, 3, 67, "True", "f (a)");
        }

        [Fact]
        public void InsertStatementStopsIndentingTheBracket()
        {
            // Unchecking is the change here, so the expected property value is false.
            AssertChangeShows(typeof(OptionsVS7Dialog), page => Host.Find<CheckBox>(page, "Indent the bracket's content").Checked = false,
                l => l.IndentInsertBracket, false, 112, "False", "(\na,");
        }

        [Fact]
        public void LineBreaksShowsTheSettingsInUseOnItsFirstOpening()
        {
            using (Host host = new Host())
            {
                Control page = host.Open(typeof(OptionsVS2Dialog));
                // A new folder has no saved settings, so these are the values the page shows
                // before anything is changed.
                Assert.True(Host.Find<CheckBox>(page, "After Comma").Checked);
                Assert.False(Host.Find<CheckBox>(page, "Before Comma").Checked);
                Assert.Equal("1", Host.Beside<ComboBox>(page, "Columns per Line:").Text);
                Assert.Contains("ProductNumber,\n", Host.Preview(page));
            }
        }

        [Fact]
        public void LoadingAProfileKeepsItsCommaSetting()
        {
            using (Host host = new Host())
            {
                Control page = host.Open(typeof(OptionsVS2Dialog));
                CheckBox afterComma = Host.Find<CheckBox>(page, "After Comma");
                // Switching on and then off makes sure the box's change handler runs even though
                // it starts checked.
                afterComma.Checked = true;
                afterComma.Checked = false;
                Host.Click(Host.Find<Button>(page, "Save Profile 1"));
                // Re-checking after the save gives Load something to undo.
                afterComma.Checked = true;
                Host.Click(Host.Find<Button>(page, "Load Profile 1"));
                // Touching an unrelated box makes the page write Profile0String again. Field 13
                // must then hold the loaded False, not the True set before loading.
                Host.Find<CheckBox>(page, "After AND/OR").Checked = true;
                Assert.False(afterComma.Checked);
                Assert.Equal("False", Host.Position(host.Licence.Profile0String, 13));
            }
        }

        [Fact]
        public void AnEmptyProfileFileIsRejected()
        {
            using (Host host = new Host())
            {
                string licence = Path.Combine(host.Folder, "licence");
                // Builds the profile path with backslashes under a "licence" subfolder of the host
                // folder.
                Directory.CreateDirectory(licence + @"\sqlinform_userdata");
                File.WriteAllText(licence + @"\sqlinform_userdata\sqlinform1.cfg", "");
                // A profile file that exists but is empty must fail checkProfile.
                Assert.False(new ConfigFile(licence).checkProfile(1));
            }
        }

        [Fact]
        public void LicenceDetailsReachTheLicencePage()
        {
            using (Host host = new Host())
            {
                Control page = host.Open(typeof(OptionsLicenseDialog));
                Host.Beside<TextBox>(page, "First name:").Text = "Ada";
                Host.Beside<TextBox>(page, "Name:").Text = "Lovelace";
                Host.Beside<TextBox>(page, "Licence type:").Text = "Single";
                // The key box is left untouched, so Key is expected to be an empty string.
                Host.Beside<TextBox>(page, "Upgrade limit:").Text = "2030";
                Assert.Equal(new[] { "Ada", "Lovelace", "Single", "", "2030" },
                    new[] { host.Licence.FirstName, host.Licence.Name, host.Licence.LicenseType, host.Licence.Key, host.Licence.UpgradeLimit });
                Assert.Equal("The licence key of Ada Lovelace could not be confirmed.", Host.Beside<Label>(page, "Licence:").Text);
                // With a brand-new folder the trial reads as started today with 0 of 15 days used.
                Assert.StartsWith("Started " + DateTime.Today.ToShortDateString() + ", 0 of 15 days used", Host.Beside<Label>(page, "Trial:").Text);
            }
        }
    }
}
