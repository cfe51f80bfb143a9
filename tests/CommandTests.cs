/*
 * Runs the format commands end to end. Each test builds a Host, puts SQL in a multiline TextBox
 * that becomes the active TextBoxView, and invokes a command by its CommandID through the
 * package's menu command service. The command formats only the current selection, so the tests
 * check both the replaced part and the text around it. Expected text comes from
 * FormatterTests.Format, whose "\n" breaks are turned back into Environment.NewLine before
 * comparing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualStudio.TextManager.Interop;
using SQLinFormVSIX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The five format commands, invoked through the package's menu command service on an
    /// editor box that the host made the active view.
    /// </summary>
    public class CommandTests
    {
        private const string Sql = "select a, b as bee, count(*) from t1 inner join t2 on t1.id = t2.id where x = 1 and y = 'z' order by a, b;";
        /// <summary>
        /// GlobalInvoke finds a command only when both this group Guid and the id match the ones it
        /// was added with. Otherwise, Invoke's assertion fails.
        /// </summary>
        private static readonly Guid CommandSet = new Guid("47205f34-2a25-42c9-83b6-260aff5aa94f");

        private static TextBox Editor(Host host, string text, int start, int length)
        {
            TextBox box = new TextBox { Multiline = true, Text = text };
            // TextBoxView reads SelectionStart and SelectedText when the command runs, so the
            // selection set here is the range that gets formatted.
            box.Select(start, length);
            host.TextManager.ActiveView = new TextBoxView(box);
            return box;
        }

        private static void Invoke(Host host, int commandId)
        {
            IMenuCommandService commands = (IMenuCommandService)host.Package.GetService(typeof(IMenuCommandService));
            Assert.True(commands.GlobalInvoke(new CommandID(CommandSet, commandId)));
        }

        [Fact]
        public void FormatSqlFormatsTheSelectionWithTheDefaults()
        {
            using (Host host = new Host())
            {
                // "-- before\n" is ten characters long, so the selection from index 10 covers
                // exactly the query, and the comment must come back unchanged.
                TextBox box = Editor(host, "-- before\n" + Sql, 10, Sql.Length);
                Invoke(host, 0x0100);
                Assert.Equal("-- before\n" + FormatterTests.Format(Sql).Replace("\n", Environment.NewLine), box.Text);
                Assert.StartsWith(FormatterTests.Lines("SELECT", "     a,", "     b AS bee,"), box.Text.Substring(10));
            }
        }

        /// <summary>
        /// The ids mix notations: 4133 is 0x1025 and 4130 is 0x1022. Slots 1 to 4 therefore use
        /// 0x1025, 0x1022, 0x1023 and 0x1024.
        /// </summary>
        [Theory]
        [InlineData(1, 4133)]
        [InlineData(2, 4130)]
        [InlineData(3, 0x1023)]
        [InlineData(4, 0x1024)]
        public void EachProfileCommandFormatsWithItsSlot(int slot, int commandId)
        {
            using (Host host = new Host())
            {
                Control page = host.Open(typeof(OptionsVS2Dialog));
                CheckBox afterAndOr = Host.Find<CheckBox>(page, "After AND/OR");
                afterAndOr.Checked = true;
                Host.Click(Host.Find<Button>(page, "Save Profile " + slot));
                // Unchecking after saving makes the current settings differ from the saved
                // profile, so only a command that uses the slot breaks after AND.
                afterAndOr.Checked = false;

                TextBox box = Editor(host, Sql, 0, Sql.Length);
                Invoke(host, commandId);
                Assert.Contains(FormatterTests.Lines("     AND", "     y = 'z'"), box.Text);
                // TextBoxView.Replace selects the inserted text, so this formats the profile's
                // output again with the current settings, and the break after AND disappears.
                Invoke(host, 0x0100);
                Assert.DoesNotContain(FormatterTests.Lines("     AND", "     y"), box.Text);
            }
        }

        [Fact]
        public void AnEmptySelectionOrNoActiveViewLeavesTheText()
        {
            using (Host host = new Host())
            {
                TextBox box = Editor(host, Sql, 5, 0);
                Invoke(host, 0x0100);
                Assert.Equal(Sql, box.Text);
                // Selecting everything first ensures the text is kept because there is no active
                // view, not because the selection is empty.
                box.SelectAll();
                host.TextManager.ActiveView = null;
                Invoke(host, 0x0100);
                Assert.Equal(Sql, box.Text);
            }
        }

        [Fact]
        public void TheLastTrialDayStillFormatsThoughTheLicenceRefuses()
        {
            using (Host host = new Host())
            {
                host.Licence.Key = "12345";
                // Fourteen days after the trial start still formats even though the licence check
                // fails. The next test shows that fifteen days refuses.
                host.Licence.DateTrialStart = DateTime.Today.AddDays(-14);
                TextBox box = Editor(host, Sql, 0, Sql.Length);
                Invoke(host, 0x0100);
                Assert.StartsWith("SELECT", box.Text);
            }
        }

        [Fact]
        public void AnExpiredTrialRefusesAndLeavesTheText()
        {
            using (Host host = new Host())
            {
                host.Licence.FirstName = "Ada";
                host.Licence.Name = "Lovelace";
                host.Licence.DateTrialStart = DateTime.Today.AddDays(-15);
                TextBox box = Editor(host, Sql, 0, Sql.Length);
                List<string> shown = new List<string>();
                using (Timer closer = new Timer { Interval = 100 })
                {
                    // Closes each message box the command shows, noting the texts it holds.
                    closer.Tick += (sender, e) =>
                    {
                        // The ToList copy lets forms be closed inside the loop. Only message boxes
                        // that are modal managed Forms listed in Application.OpenForms are seen
                        // here. Their text is gathered from the non-public string fields declared
                        // on their type.
                        foreach (Form message in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            shown.Add(string.Join(" ", message.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                                .Where(field => field.FieldType == typeof(string)).Select(field => field.GetValue(message))));
                            message.Close();
                        }
                    };
                    closer.Start();
                    Invoke(host, 0x0100);
                }
                Assert.Equal(Sql, box.Text);
                Assert.Equal(2, shown.Count);
                Assert.Contains("15 Days Free Trial Period expired", shown[0]);
                Assert.Contains("Ada Lovelace could not be confirmed", shown[1]);
            }
        }
    }
}
