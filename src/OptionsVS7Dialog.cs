/*
 * Options page whose window is a custom user control, created on the first request and given this
 * page and the package before it is initialised. Applying the page also saves the license options
 * page's settings, and each activation re-runs the control's Initialise so it shows current
 * values. Ppackage must be set before the window is requested or the page applied.
 */
using Microsoft.VisualStudio.Shell;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell.Interop;
namespace SQLinFormVSIX
{
  [Guid("6E5EA1F4-DECF-4035-914A-8EB05F2CF706")]
  public class OptionsVS7Dialog : DialogPage
  {

    private OptionsVS7UserControl optionsControl;
    protected override IWin32Window Window
    {
      get
      {
        if (optionsControl == null)
        {
          optionsControl = new OptionsVS7UserControl();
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
      OptionsLicenseDialog page = (OptionsLicenseDialog)this.Ppackage.GetDialogPage(typeof(OptionsLicenseDialog));
      page.SaveSettingsToStorage();
    }
    protected override void OnActivate(CancelEventArgs e)
    {
      base.OnActivate(e);
      optionsControl.Initialise();
    }
  }

}
