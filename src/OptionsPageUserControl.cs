namespace SQLinFormVSIX
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The control of an options page: labelled settings beside a live preview of the page's own
    /// example SQL. Each setting has one handler that copies its value into the licence page,
    /// rebuilds pageL.Profile0String and refreshes the preview, and is restored from the position
    /// that ConfigFile.concatOptions gives it in a profile string.
    /// </summary>
    public class OptionsPageUserControl : UserControl
    {
        internal SQLinFormCommandPackage ppackage;
        protected OptionsLicenseDialog pageL;

        private FormatSQLFromViewHost fvExampleSQL = null;

        /// <summary>
        /// False while the controls are filled from a profile string, so that the preview is
        /// formatted once at the end rather than for each setting.
        /// </summary>
        private bool initDone = false;

        private readonly string exampleSQL;
        private readonly FlowLayoutPanel settingsPanel;
        private readonly RichTextBox exampleRichTextBox;

        /// <summary>
        /// For each profile position, how it is shown on this page's controls.
        /// </summary>
        private readonly Dictionary<int, List<Action<string>>> restorers = new Dictionary<int, List<Action<string>>>();

        protected OptionsPageUserControl(string exampleSQL)
        {
            this.exampleSQL = exampleSQL;
            settingsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            exampleRichTextBox = new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                WordWrap = false,
                BackColor = SystemColors.ControlLight,
                Font = new Font("Courier New", 9F)
            };
            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 420F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layout.Controls.Add(settingsPanel, 0, 0);
            layout.Controls.Add(exampleRichTextBox, 1, 0);
            Controls.Add(layout);
            Size = new Size(1024, 800);
        }

        /// <summary>
        /// Fetches the licence page, sets the controls from its settings and from Profile0String,
        /// then shows the preview.
        /// </summary>
        public void Initialise()
        {
            fvExampleSQL = new FormatSQLFromViewHost(ppackage);
            pageL = (OptionsLicenseDialog)ppackage.GetDialogPage(typeof(OptionsLicenseDialog));
            string profile = pageL.Profile0String;

            initDone = false;
            // The page's own settings first, for the positions that a profile not yet written lacks.
            restoreOptionsOnUserControl(new ConfigFile().concatOptions(ppackage));
            restoreOptionsOnUserControl(profile);
            initDone = true;

            formatExampleWithProfile0();
        }

        private void restoreOptionsOnUserControl(string ioptionString)
        {
            string[] items = ioptionString.Split('|');
            for (int index = 1; index <= items.Length; index++)
            {
                List<Action<string>> restore;
                if (restorers.TryGetValue(index, out restore))
                {
                    restore.ForEach(r => r(items[index - 1]));
                }
            }
        }

        private void formatExampleWithProfile0()
        {
            if (initDone)
            {
                exampleRichTextBox.Text = fvExampleSQL.formatVS(exampleSQL, pageL.Profile0String);
            }
        }

        private void optionChanged()
        {
            pageL.Profile0String = new ConfigFile().concatOptions(ppackage);
            formatExampleWithProfile0();
        }

        private void restoreAt(int position, Action<string> restore)
        {
            if (!restorers.ContainsKey(position))
            {
                restorers[position] = new List<Action<string>>();
            }
            restorers[position].Add(restore);
        }

        protected void AddHeading(string text)
        {
            settingsPanel.Controls.Add(new Label { Text = text, AutoSize = true, Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold), Margin = new Padding(0, 10, 3, 5) });
        }

        private void addLabelled(string label, Control control)
        {
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            row.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            row.Controls.Add(control);
            settingsPanel.Controls.Add(row);
        }

        protected CheckBox AddCheckBox(string text, int position, Action<bool> store)
        {
            CheckBox box = new CheckBox { Text = text, AutoSize = true };
            box.CheckedChanged += (sender, e) =>
            {
                store(box.Checked);
                optionChanged();
            };
            restoreAt(position, item => box.Checked = item.ToLower().Equals("true"));
            settingsPanel.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// A combo box that stores its SelectedIndex. With one position the profile holds the
        /// index; with several, positions[i] holds "True" when index i is chosen.
        /// </summary>
        protected ComboBox AddComboBox(string label, string[] items, Action<int> store, params int[] positions)
        {
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            combo.Items.AddRange(items);
            combo.SelectedIndexChanged += (sender, e) =>
            {
                store(combo.SelectedIndex);
                optionChanged();
            };
            if (positions.Length == 1)
            {
                restoreAt(positions[0], item =>
                {
                    int index;
                    if (int.TryParse(item, out index) && index >= 0 && index < items.Length)
                    {
                        combo.SelectedIndex = index;
                    }
                });
            }
            for (int i = 0; i < positions.Length && positions.Length > 1; i++)
            {
                int index = i;
                restoreAt(positions[i], item =>
                {
                    if (item.ToLower().Equals("true"))
                    {
                        combo.SelectedIndex = index;
                    }
                });
            }
            addLabelled(label, combo);
            return combo;
        }

        protected TextBox AddTextBox(string label, int position, Action<string> store)
        {
            TextBox box = new TextBox { Width = 200 };
            box.TextChanged += (sender, e) =>
            {
                store(box.Text);
                optionChanged();
            };
            restoreAt(position, item => box.Text = item);
            addLabelled(label, box);
            return box;
        }

        protected NumericUpDown AddNumber(string label, int position, int maximum, Action<int> store)
        {
            NumericUpDown number = new NumericUpDown { Maximum = maximum, Width = 100 };
            number.ValueChanged += (sender, e) =>
            {
                store((int)number.Value);
                optionChanged();
            };
            restoreAt(position, item =>
            {
                int value;
                if (int.TryParse(item, out value))
                {
                    number.Value = Math.Max(0, Math.Min(maximum, value));
                }
            });
            addLabelled(label, number);
            return number;
        }

        /// <summary>
        /// Two radio buttons for one true/false position: the second stands for "True".
        /// </summary>
        protected void AddRadioButtons(string falseText, string trueText, int position, Action<bool> store)
        {
            RadioButton falseButton = new RadioButton { Text = falseText, AutoSize = true };
            RadioButton trueButton = new RadioButton { Text = trueText, AutoSize = true };
            foreach (RadioButton button in new[] { falseButton, trueButton })
            {
                button.CheckedChanged += (sender, e) =>
                {
                    if (((RadioButton)sender).Checked)
                    {
                        store(sender == trueButton);
                        optionChanged();
                    }
                };
            }
            restoreAt(position, item =>
            {
                bool value = item.ToLower().Equals("true");
                trueButton.Checked = value;
                falseButton.Checked = !value;
            });
            FlowLayoutPanel group = new FlowLayoutPanel { AutoSize = true };
            group.Controls.Add(falseButton);
            group.Controls.Add(trueButton);
            settingsPanel.Controls.Add(group);
        }
    }
}
