/*
 * Shows a Visual Studio options page through a custom user control, built on the first request for
 * the window. The control gets this page and the package before it is initialised. Each activation
 * initialises it again. Applying the page saves the license options page's settings.
 */
using Microsoft.VisualStudio.Shell;
using System.ComponentModel;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SQLinFormVSIX
{
    [Guid("598307A7-70EB-4B82-9377-EAA0CC6928E8")]
    public class OptionsVS6Dialog : DialogPage
    {
        private OptionsVS6UserControl optionsControl;

        protected override IWin32Window Window
        {
            get
            {
                if (optionsControl == null)
                {
                    optionsControl = new OptionsVS6UserControl();
                    optionsControl.Location = new Point(0, 0);
                    optionsControl.optionsVisualStudioDialog = this;
                    // The package is handed over only when the control is created, so Ppackage
                    // must be set before the window is first requested.
                    optionsControl.ppackage = Ppackage;
                    optionsControl.Initialise();
                }

                return optionsControl;
            }
        }

        public SQLinFormCommandPackage Ppackage { get; set; }

        protected override void OnApply(PageApplyEventArgs e)
        {
            base.OnApply(e);

            //save settings when OK is pressed
            OptionsLicenseDialog d = (OptionsLicenseDialog)Ppackage.GetDialogPage(typeof(OptionsLicenseDialog));
            d.SaveSettingsToStorage();
           }

        protected override void OnActivate(CancelEventArgs e)
        {
            base.OnActivate(e);

            // Runs on every activation, not only when the control is created.
            optionsControl.Initialise();
        }
    }
}
