/*
 * Shows the licence details of the OptionsLicenseDialog page in five text boxes, writes each edit
 * back to that page, and shows trial days used and whether LibraryLicense's License accepts the
 * details. Initialise must run first, with ppackage set. It fetches the page and fills the boxes
 * while initDone is false, so their change events write nothing back. After that, any edit copies
 * all five boxes to the page and refreshes both labels.
 */
namespace SQLinFormVSIX
{
    using System;
    using System.Windows.Forms;
    using LibraryLicense;

    /// <summary>
    /// License Info: the licence details, written into the licence page, the trial period and
    /// whether the licence accepts the details.
    /// </summary>
    public class OptionsLicenseUserControl : UserControl
    {
        internal OptionsLicenseDialog optionsLicenseDialog;
        internal SQLinFormCommandPackage ppackage;
        private OptionsLicenseDialog pageL;

        /// <summary>
        /// Two columns: addRow puts each label in the first column and its control in the second,
        /// so rows follow the order of the calls.
        /// </summary>
        private readonly TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
        private readonly TextBox firstNameTextBox = new TextBox { Width = 250 };
        private readonly TextBox nameTextBox = new TextBox { Width = 250 };
        private readonly TextBox licenseTypeTextBox = new TextBox { Width = 250 };
        private readonly TextBox keyTextBox = new TextBox { Width = 250 };
        private readonly TextBox upgradeLimitTextBox = new TextBox { Width = 250 };
        private readonly Label trialLabel = new Label { AutoSize = true };
        private readonly Label licenseCheckLabel = new Label { AutoSize = true };

        /// <summary>
        /// False while the text boxes are filled from the licence page.
        /// </summary>
        private bool initDone = false;

        public OptionsLicenseUserControl()
        {
            addRow("First name:", firstNameTextBox);
            addRow("Name:", nameTextBox);
            addRow("Licence type:", licenseTypeTextBox);
            addRow("Licence key:", keyTextBox);
            addRow("Upgrade limit:", upgradeLimitTextBox);
            addRow("Trial:", trialLabel);
            addRow("Licence:", licenseCheckLabel);
            // One handler serves all five boxes.
            foreach (TextBox box in new[] { firstNameTextBox, nameTextBox, licenseTypeTextBox, keyTextBox, upgradeLimitTextBox })
            {
                box.TextChanged += licenseTextBox_TextChanged;
            }
            Controls.Add(layout);
            Size = new System.Drawing.Size(1024, 800);
        }

        private void addRow(string label, Control control)
        {
            layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(control);
        }

        public void Initialise()
        {
            // pageL stays null until this line, which is why the handler is guarded by initDone.
            pageL = (OptionsLicenseDialog)ppackage.GetDialogPage(typeof(OptionsLicenseDialog));

            initDone = false;
            firstNameTextBox.Text = pageL.FirstName;
            nameTextBox.Text = pageL.Name;
            licenseTypeTextBox.Text = pageL.LicenseType;
            keyTextBox.Text = pageL.Key;
            upgradeLimitTextBox.Text = pageL.UpgradeLimit;
            initDone = true;

            showLicenseState();
        }

        private void licenseTextBox_TextChanged(object sender, EventArgs e)
        {
            if (initDone)
            {
                // All five values are copied whichever box changed, so the page always matches the
                // boxes.
                pageL.FirstName = firstNameTextBox.Text;
                pageL.Name = nameTextBox.Text;
                pageL.LicenseType = licenseTypeTextBox.Text;
                pageL.Key = keyTextBox.Text;
                pageL.UpgradeLimit = upgradeLimitTextBox.Text;
                showLicenseState();
            }
        }

        private void showLicenseState()
        {
            // Days since the trial start: a start three days ago shows "3 of 15 days used". The
            // count is not clamped, so it can pass 15.
            trialLabel.Text = "Started " + pageL.DateTrialStart.ToShortDateString() + ", " + (DateTime.Today - pageL.DateTrialStart).Days + " of 15 days used";
            License license = new License(pageL.FirstName, pageL.Name, pageL.LicenseType, pageL.Key, pageL.UpgradeLimit);
            // The check uses the page's values, which the handler has just copied from the boxes;
            // getCheckMessage is shown only when the check fails.
            licenseCheckLabel.Text = license.checklicenseKey() ? "The licence is valid." : license.getCheckMessage();
        }
    }
}
