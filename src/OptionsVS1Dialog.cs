/*
 * Provides a Visual Studio options page whose window is an OptionsVS1UserControl, created on first
 * access and linked back to this page and to the owning package. Ppackage must be assigned before
 * Window is first read, because the control copies it at creation. Activating the page re-runs the
 * control's Initialise, and Apply hands saving to the license options page.
 */
using System;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.TextManager.Interop;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Shell.Interop;

namespace SQLinFormVSIX
{
    [Guid("35D3135D-335B-471A-A4FF-F3E5FE91BD16")]
    public class OptionsVS1Dialog : DialogPage
    {

        protected override System.Windows.Forms.IWin32Window Window
        {
            get
            {
                // The control is built once and reused, so later reads return the same instance.
                if (optionsControl == null)
                {
                    optionsControl = new OptionsVS1UserControl();
                    optionsControl.Location = new System.Drawing.Point(0, 0);
                    optionsControl.optionsVisualStudioDialog = this;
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

            // We want the option licence page object because it contains the code that saves settings to storage
            OptionsLicenseDialog d = (OptionsLicenseDialog) Ppackage.GetDialogPage(typeof(OptionsLicenseDialog));
            // Ppackage must be set here, or this call throws a NullReferenceException.
            d.SaveSettingsToStorage();
        }



        protected override void OnActivate(System.ComponentModel.CancelEventArgs e)
        {
            base.OnActivate(e);
            optionsControl.Initialise();
        }


        private OptionsVS1UserControl optionsControl;
    }
}
