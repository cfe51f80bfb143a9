/*
 * Formats the SQL selected in an editor view with one of five stored formatting profiles and
 * writes the result back over the selection. formatProfile first builds a license check from the
 * license options page; a valid key, or a trial under 15 days old, lets formatting run, otherwise
 * message boxes are shown. formatVS creates a formatter, loads the profile text into it through a
 * config object and returns the formatted string. Only the view-host constructor enables
 * formatting; with the package-only constructor viewHost stays null and formatProfile does
 * nothing.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Operations;
using Microsoft.VisualStudio.TextManager.Interop;
using System;
using System.Windows.Forms;
using LibraryLicense;

namespace SQLinFormVSIX
{
  internal class FormatSQLFromViewHost
  {
    IWpfTextViewHost viewHost;
    public SQLinFormCommandPackage ppackage;
    private OptionsLicenseDialog pageL;

    public FormatSQLFromViewHost(IWpfTextViewHost p_viewHost, SQLinFormCommandPackage p_package)
    {
      this.viewHost = p_viewHost;
      this.ppackage = p_package;
      // The license options page supplies the key data, the trial start date and the five profile
      // strings that formatProfile reads on each call.
      this.pageL = (OptionsLicenseDialog)this.ppackage.GetDialogPage(typeof(OptionsLicenseDialog));

    }
    public FormatSQLFromViewHost(SQLinFormCommandPackage p_package)
    {
      this.ppackage = p_package;
      this.pageL = (OptionsLicenseDialog)this.ppackage.GetDialogPage(typeof(OptionsLicenseDialog));

    }
    public void formatProfile(int profileNumber)
    {
      // With the package-only constructor there is no view, so the whole call is skipped.
      if (this.viewHost != null)
      {
        string selectedSQL = GetSelectedTextFromEditor(this.viewHost);
        SQLFormatter.SQLForm sqlForm = new SQLFormatter.SQLForm();
        string formattedSql = selectedSQL;

        License licServer = new License(
            pageL.FirstName,
            pageL.Name,
            pageL.LicenseType,
            pageL.Key,
            pageL.UpgradeLimit);
        Boolean licenseOK = licServer.checklicenseKey();
        Boolean expiredTrial = false;
        // Whole days since the trial start: a start ten days ago gives 10, still in the trial,
        // while 15 or more marks it expired.
        if ((DateTime.Today - pageL.DateTrialStart).Days >= 15)
          expiredTrial = true;
        // This case (invalid key and expired trial) is also the one that reaches the else branch
        // below, so the user sees the expiry notice followed by the license check message.
        if (!(licenseOK) & expiredTrial)
        {
          MessageBox.Show(string.Format(System.Globalization.CultureInfo.CurrentCulture, "15 Days Free Trial Period expired\n" + "Trial Start Date: " + pageL.DateTrialStart.ToString() + "\n" + "Number of trial days: " + (DateTime.Today - pageL.DateTrialStart).Days), "SQLinForm Plug-in", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        if (licenseOK || !(expiredTrial))
        {
          // A profile number outside 0–4 leaves formattedSql equal to the selection, so the
          // selected text is written back unchanged.
          if (profileNumber == 0)
          {
            formattedSql = formatVS(selectedSQL, pageL.Profile0String);
          }

          if (profileNumber == 1)
          {
            formattedSql = formatVS(selectedSQL, pageL.Profile1String);
          }

          if (profileNumber == 2)
          {
            formattedSql = formatVS(selectedSQL, pageL.Profile2String);
          }

          if (profileNumber == 3)
          {
            formattedSql = formatVS(selectedSQL, pageL.Profile3String);
          }

          if (profileNumber == 4)
          {
            formattedSql = formatVS(selectedSQL, pageL.Profile4String);

          }
          // An empty selection skips the buffer edit entirely.
          if (!selectedSQL.Equals(""))
            ReplaceSelectedTextFromEditor(this.viewHost, formattedSql);

        }
        else
        {
          MessageBox.Show(string.Format(System.Globalization.CultureInfo.CurrentCulture, licServer.getCheckMessage()), "SQLinForm Plug-in", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
    }
    public string formatVS(string unformattedSQL, string profileString)
    {
      SQLFormatter.SQLForm sqlForm = new SQLFormatter.SQLForm();
      string formattedSql = "";
      // These settings are applied before the profile options are restored onto the formatter.
      sqlForm.setLinebreakKeyword(false);
      sqlForm.setGraphLevel(false);
      ConfigFile cfgFile = new ConfigFile();
      cfgFile.CfgFileTextInString = profileString;

      // The profile string is handed to the config object as its file text, then its options are
      // copied onto the formatter.
      cfgFile.restoreOptions(sqlForm);

      sqlForm.formatSQL(unformattedSQL);
      formattedSql = sqlForm.getFormattedSQLinstring();


      return formattedSql;
    }
    void ReplaceSelectedTextFromEditor(IWpfTextViewHost viewHost, string text)
    {
      ITextSelection ts = viewHost.TextView.Selection;
      SnapshotPoint selection_start = ts.Start.Position;
      SnapshotPoint selection_end = ts.End.Position;
      SnapshotSpan ss = new SnapshotSpan(selection_start, selection_end);
      // The replaced span runs from the selection's start to its end in the current snapshot.
      ss.Snapshot.TextBuffer.Replace(ss, text);
    }

    /// <summary>
    /// Only the first selected span is read; an empty selection yields an empty string, which
    /// formatProfile uses to skip the replace.
    /// </summary>
    string GetSelectedTextFromEditor(IWpfTextViewHost viewHost) => viewHost.TextView.Selection.SelectedSpans[0].GetText();

    string GetAllTextFromEditor(IWpfTextViewHost viewHost) => viewHost.TextView.TextSnapshot.GetText();

    string GetCurrentFilename(IWpfTextViewHost viewHost)
    {
      ITextDocument tdoc;
      // The document object is looked up in the buffer's property bag by its type.
      viewHost.TextView.TextDataModel.DocumentBuffer.Properties.TryGetProperty(typeof(ITextDocument), out tdoc);
      return tdoc.FilePath;
    }
  }
}
