using Microsoft.VisualStudio.Shell;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SQLinFormVSIX
{
    /// <summary>
    /// This is the implementation for the dialog shown in Tools -> Options from within VS.
    /// It provides an inteface that will persist its data in the local profile.
    /// </summary>
    [Guid("B57120C2-0A53-43AD-863E-5D78A1B46957")]
    public class OptionsVS3Dialog : DialogPage
    {
        OptionsVS3UserControl optionsControl;
        /// <summary>
        /// The control is created once, on first request, and reused on later requests. The package
        /// and this page are handed over before Initialise so it can read them.
        /// </summary>
        protected override IWin32Window Window
        {
            get
            {
                if (optionsControl == null)
                {
                    optionsControl = new OptionsVS3UserControl();
                    optionsControl.Location = new System.Drawing.Point(0, 0);
                    optionsControl.optionsVisualStudioDialog = this;
                    optionsControl.ppackage = Ppackage;
                    optionsControl.Initialise();
                }
                return optionsControl;
            }
        }
        public SQLinFormCommandPackage Ppackage { get; set; }

        /// <summary>
        /// Applying this page also writes the licence page's settings to storage, because the
        /// licence values can be changed through this page's control. Ppackage must be set before
        /// Apply, or this throws.
        /// </summary>
        protected override void OnApply(PageApplyEventArgs e)
        {
            base.OnApply(e);
            OptionsLicenseDialog d = (OptionsLicenseDialog)Ppackage.GetDialogPage(typeof(OptionsLicenseDialog));
            d.SaveSettingsToStorage();
        }

        protected override void OnActivate(CancelEventArgs e)
        {
            base.OnActivate(e);
            // Re-reads settings each time the page is shown, so edits made elsewhere appear. This
            // relies on Window having already created the control.
            optionsControl.Initialise();
        }
    }
}
