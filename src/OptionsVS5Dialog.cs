/*
 * Follows the same pattern as the VS4 page but hosts OptionsVS5UserControl: the control is built
 * lazily when Visual Studio first reads the page's window, Initialise runs again on each
 * activation, and applying the page also writes out the license page's stored settings.
 */
using System;
using Microsoft.VisualStudio.Shell;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace SQLinFormVSIX
{
    [Guid("C39C0211-E5FB-44F3-8B06-A2E34BD8C1DC")]
    public class OptionsVS5Dialog : DialogPage
    {
        private OptionsVS5UserControl optionsControl;
        protected override IWin32Window Window
        {
            get
            {
                if (optionsControl == null)
                {
                    optionsControl = new OptionsVS5UserControl();
                    optionsControl.Location = new Point(0, 0);
                    optionsControl.optionsVisualStudioDialog = this;
                    // The package reference is copied once, so setting Ppackage after the window
                    // exists does not reach the control.
                    optionsControl.ppackage = this.Ppackage;
                    optionsControl.Initialise();
                }
                return optionsControl;
            }
        }

        public SQLinFormCommandPackage Ppackage { get; set; }

        // After the user clicks OK, save the changes into the license DialogPage.
        protected override void OnApply(DialogPage.PageApplyEventArgs e)
        {
            base.OnApply(e);
            // get the license dialog page that holds the license keys.
            OptionsLicenseDialog d = (OptionsLicenseDialog)Ppackage.GetDialogPage(typeof(OptionsLicenseDialog));
            d.SaveSettingsToStorage();
        }

        protected override void OnActivate(System.ComponentModel.CancelEventArgs e)
        {
            base.OnActivate(e);
            // Relies on optionsControl having already been created by the Window getter.
            optionsControl.Initialise();
        }
    }
}
