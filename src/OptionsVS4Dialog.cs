/*
 * Hosts a WinForms options control as a Visual Studio options page, creating the control the first
 * time the page's window is requested and running Initialise on it again on each activation;
 * applying the page also saves the license page's settings.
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
    [Guid("28D82D18-28DB-468D-92F9-544926E714BB")]
    public class OptionsVS4Dialog : DialogPage
    {
        private OptionsVS4UserControl optionsControl;
        protected override IWin32Window Window
        {
            get
            {
                // The control is created once and then reused, so Ppackage must already be set
                // here, because its value is copied into the control only at creation.
                if (optionsControl == null)
                {
                    optionsControl = new OptionsVS4UserControl();
                    optionsControl.Location = new Point(0, 0);
                    optionsControl.optionsVisualStudioDialog = this;
                    optionsControl.ppackage = this.Ppackage;
                    optionsControl.Initialise();
                }
                return optionsControl;
            }
        }

        public SQLinFormCommandPackage Ppackage{get;set;}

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
            // optionsControl is assigned only in the Window getter, so this expects that getter to
            // have run; Initialise runs on every activation, not only at creation.
            optionsControl.Initialise();
        }
    }
}
