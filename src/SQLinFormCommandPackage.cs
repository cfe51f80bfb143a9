using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.TextManager.Interop;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Language.Intellisense;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using Microsoft.VisualBasic;



namespace SQLinFormVSIX
{
    /// <summary>
    /// This handler contains the information about the Microsoft Visual Studio package that will contain
    /// the command. It is a managed package. It also exposes the resource information as a VSPackage.
    /// </summary>
    // This attribute tells the PkgDef creation utility (CreatePkgDef.exe) that this class is
    // a package.
    [PackageRegistration(UseManagedResourcesOnly = true)]
    // This attribute is used to register the informations needed to show the this package
    // in the Help/About dialog of Visual Studio.
    [InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)]
    // This attribute is needed to let the shell know that this package exposes some menus.
    [ProvideMenuResource("Menus.ctmenu", 1)]
    [Guid(SQLinFormCommandPackage.PackageGuidString)]              // This is the GUID from the .vsct file
    [ProvideOptionPage(typeof(OptionsLicenseDialog), "SQLinForm", "License Info", 0, 0, true, Sort = 1)]
    [ProvideOptionPage(typeof(OptionsVS1Dialog), "SQLinForm", "Main Options", 0, 0, true, Sort = 10)]
    [ProvideOptionPage(typeof(OptionsVS6Dialog), "SQLinForm", "Keywords", 0, 0, true, Sort = 15)]
    [ProvideOptionPage(typeof(OptionsVS2Dialog), "SQLinForm", "Line Breaks", 0, 0, true, Sort = 20)]
    [ProvideOptionPage(typeof(OptionsVS3Dialog), "SQLinForm", "Alignment & Comments", 0, 0, true, Sort = 30)]
    [ProvideOptionPage(typeof(OptionsVS5Dialog), "SQLinForm", "White Spaces", 0, 0, true, Sort = 40)]
    [ProvideOptionPage(typeof(OptionsVS7Dialog), "SQLinForm", "Insert Statement", 0, 0, true, Sort = 50)]
    #region Package Members

    public sealed class SQLinFormCommandPackage : Package
    {
        /// <summary>
        /// This must equal the package GUID in the command table and the Guid attribute on this
        /// class. Otherwise the menu resources and option pages are not tied to this package.
        /// </summary>
        public const string PackageGuidString = "9b80f327-181a-496f-93d9-dcf03d56a792";
        /// <summary>
        /// This passes straight to the base, which decides whether Visual Studio may close.
        /// </summary>
        protected override int QueryClose(out bool canClose)
        {
            return base.QueryClose(out canClose);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SQLinFormCommandPackage"/> class.
        /// </summary>
        public SQLinFormCommandPackage()
        {
        }

        /////////////////////////////////////////////////////////////////////////////
        // Overridden Package Implementation

        /// <summary>
        /// Initialization of the managed commands.  You have several options of when to initialize, and here are some options:
        /// a) To initialize the command package in a synchronous manner meaning 
        /// it will take care of initializing all the commands 
        /// and loading them into Visual Studio Shell, 
        /// you have to call base.Initialize() method. 
        /// If you don't call it, the commands are initialized any way at the first time the users click on your menu entry,
        /// but obviously it will take them more time than you wanted and delay them to execute the command for the first
        /// time. That's why the recommended approach is to call it at the end of your Initialize method.
        /// In other words, call base.Initialize() at the beginning or at the end of your init code, depending on how you want to create the commands.
        /// </summary>
        protected override void Initialize()
        {
            // Call the static Initialize methods of our commands
            SQLinFormCommand.Initialize(this);
            // SQLinFormCommand is registered before base.Initialize and the other four commands
            // after it. Each command's Initialize builds one handler and adds its menu command
            // under the shared command set.
            base.Initialize();
            SQLinFormCommand2.Initialize(this);
            SQLinFormCommand3.Initialize(this);
            SQLinFormCommand4.Initialize(this);
            SQLinFormCommand1.Initialize(this);

            // GetDialogPage returns the page instance that the shell shows under Tools > Options.
            // Each page is handed this package here, and its Ppackage stays null until this runs.
            OptionsVS1Dialog page = (OptionsVS1Dialog)GetDialogPage(typeof(OptionsVS1Dialog));
            page.Ppackage = this;

            OptionsVS2Dialog page2 = (OptionsVS2Dialog)GetDialogPage(typeof(OptionsVS2Dialog));
            page2.Ppackage = this;

            OptionsVS3Dialog page3 = (OptionsVS3Dialog)GetDialogPage(typeof(OptionsVS3Dialog));
            page3.Ppackage = this;

            // OptionsVS4Dialog has no ProvideOptionPage attribute on this class, so it is not
            // listed in the options tree. Its instance still receives the package.
            OptionsVS4Dialog page4 = (OptionsVS4Dialog)GetDialogPage(typeof(OptionsVS4Dialog));
            page4.Ppackage = this;

            OptionsVS5Dialog page5 = (OptionsVS5Dialog)GetDialogPage(typeof(OptionsVS5Dialog));
            page5.Ppackage = this;

            OptionsVS6Dialog page6 = (OptionsVS6Dialog)GetDialogPage(typeof(OptionsVS6Dialog));
            page6.Ppackage = this;

            OptionsVS7Dialog page7 = (OptionsVS7Dialog)GetDialogPage(typeof(OptionsVS7Dialog));
            page7.Ppackage = this;

            // The licence page passes Ppackage to its control only when that control is first
            // built. This must therefore run before the page is first opened, or the control keeps
            // a null package.
            OptionsLicenseDialog page8 = (OptionsLicenseDialog)GetDialogPage(typeof(OptionsLicenseDialog));
           page8.Ppackage = this;

        }
        #endregion
    }

    /// <summary>
    /// Dialog page for the SQLinForm options
    /// </summary>
    [Guid("CA26186F-87A5-4614-A7A8-2504939056A9")]
    public class OptionsLicenseDialog : Microsoft.VisualStudio.Shell.DialogPage
    {
        /// <summary>
        /// This is built on the first read of Window and reused afterwards. The control and its
        /// Initialise call therefore happen once per page instance.
        /// </summary>
        private OptionsLicenseUserControl optionsControl;

        protected override System.Windows.Forms.IWin32Window Window
        { // called by Visual Studio when opening the options form/dialog
            get
            {
                // Later reads of Window return the same control, so values already entered on it
                // are kept.
                if (optionsControl == null)
                {
                    optionsControl = new OptionsLicenseUserControl();
                    optionsControl.Location = new System.Drawing.Point(0, 0);
                    optionsControl.optionsLicenseDialog = this;
                    optionsControl.ppackage = Ppackage;
                    // Initialise is called last, after the control already holds both the page and
                    // the package.
                    optionsControl.Initialise();

                }
                return optionsControl;
            }
        }
        /// <summary>
        /// Assigned by the package's Initialize, and null until then.
        /// </summary>
        public SQLinFormCommandPackage Ppackage { get; set; }

        protected override void OnApply(PageApplyEventArgs e)
        {
            // This adds nothing to the base apply, which stores the page's public properties.
            base.OnApply(e);
        }
        /// <summary>
        /// DialogPage saves and reloads each public property under its name. Renaming a property or
        /// changing its type loses the value already stored for existing users.
        /// </summary>
        public string PathToSQLinForm { get; set; } = @"";
        public string VSIXRelease { get; set; } = "";
        public string FirstName
        {
            get; set;
        } = "";
        public string Name
        {
            get; set;
        } = "";
        public string LicenseType
        {
            get; set;
        } = "";
        public string Key
        {
            get; set;
        } = "";

        public string UpgradeLimit
        {
            get; set;
        } = "";

        /// <summary>
        /// This is evaluated when the page object is created, so a page with nothing stored reports
        /// today's date. A saved value replaces it on load.
        /// </summary>
        public DateTime DateTrialStart
        {
            get; set;
        } = DateTime.Today;

        //profileselection start
        public string Profile0String
        {
            // The profile strings default to a single space rather than an empty string.
            get; set;
        } = " ";

        public string Profile1String
        {
            get; set;
        } = " ";

        public string Profile2String
        {
            get; set;
        } = " ";

        public string Profile3String
        {
            get; set;
        } = " ";

        public string Profile4String
        {
            get; set;
        } = " ";

        public string FirstRun
        {
            get; set;
        } = "";
        //profileselection end

        //OptionsVS1Dialog_start

        public bool CopiedFromProgram { get; set; } = false;
        public bool NoFormatBetween { get; set; } = false;
        public string NoFormatStartText { get; set; } = "FORMAT_OFF";
        public string NoFormatEndText { get; set; } = "FORMAT_ON";
        public int InputSQL { get; set; } = 4;
        public int OutputSQL { get; set; } = 0;
        public int MaxLineLength { get; set; } = 9999;
        public int SmallSQLText { get; set; } = 20;
        public bool IndentionFlexible { get; set; } = false;
        public bool JustifyLeftKeyword { get; set; } = true;
        public bool JustifyRightKeyword { get; set; } = false;
        public string VariableName { get; set; } = "SQL";
        //OptionsVS1Dialog_end

        //OptionsVS6Dialog_start
        public int UpperLowerCase { get; set; } = 0;
        //OptionsVS6Dialog_end

        //OptionsVS2Dialog_start
        public bool LinebreakAfterSelect { get; set; } = true;
        public bool LinebreakAfterFrom { get; set; } = true;
        public bool LinebreakAfterWHERE { get; set; } = true;
        public bool LinebreakAfterORDERBY { get; set; } = true;
        public bool LinebreakAfterGROUPBY { get; set; } = true;
        public bool LinebreakAfterHAVING { get; set; } = true;
        public bool LinebreakAfterComma { get; set; } = true;
        public bool LinebreakBeforeComma { get; set; } = false;
        public bool LinebreakAfterANDOR { get; set; } = false;
        public bool LinebreakBeforeANDOR { get; set; } = true;
        public bool LinebreakAfterJOIN { get; set; } = true;
        public bool LinebreakAfterON { get; set; } = true;
        public bool LinebreakBeforeON { get; set; } = true;
        public bool LinebreakAfterUPDATE { get; set; } = true;
        public bool LinebreakAfterDELETE { get; set; } = true;
        public bool LinebreakBeforeSemikolon { get; set; } = true;
        public bool StackORDERBY { get; set; } = true;
        public bool StackGROUPBY { get; set; } = true;
        //OptionsVS2Dialog_end

        //OptionsVS3Dialog_start
        public int NumberOfSpaces { get; set; } = 4;
        public int NumberOfCommas
        {
            get; set;
        } = 0;
        public bool IndentANDOR { get; set; } = false;
        public bool IndentJOIN { get; set; } = false;
        public bool IndentJOIN_ON { get; set; } = false;
        public bool IndentSubSelect { get; set; } = true;
        public bool AlignCommas { get; set; } = true;
        public bool AlignOperators { get; set; } = true;
        public bool AlignAlias { get; set; } = true;
        //OptionsVS3Dialog_end

        //OptionsVS4Dialog_start
        public bool alignmentAsPosition { get; set; } = false;
        public int alignmentAsPositionNumber { get; set; } = 60;
        public bool AlignEqual { get; set; } = true;
        public bool AlignLineComments { get; set; } = true;
        public bool DeleteComments { get; set; } = false;
        public bool LinebreakBlockComments { get; set; } = true;
        public bool IndentParaComment { get; set; } = true;
        public bool LinebreakBeforeLineComment { get; set; } = false;
        public bool ReplaceComment { get; set; } = false;
        public bool LinebreakBeforeConcat { get; set; } = false;
        public bool LinebreakAfterConcat { get; set; } = false;
        //OptionsVS4Dialog_end

        //OptionsVS1Dialog_start
        public bool DoubleIndentionCheckbox { get; set; } = false;
        //OptionsVS1Dialog_end

        //New OptionsVS2Dialog_start
        public bool LineBreakBeforeSelectBracket { get; set; } = false;
        public bool LineBreakAfterSelectBracket { get; set; } = false;
        public bool LineBreakBeforeConditionBracket { get; set; } = false;
        public bool LineBreakAfterConditionBracket { get; set; } = false;
        public bool LineBreakBeforeCloseSelectBracket { get; set; } = false;
        public bool LineBreakAfterCloseSelectBracket { get; set; } = false;
        public bool LineBreakBeforeCloseConditionBracket { get; set; } = false;
        public bool LineBreakAfterCloseConditionBracket { get; set; } = false;
        //New OptionsVS2Dialog_end

        //New OptionsVS3Dialog_start
        public bool MoveCommLeft { get; set; } = false;
        public bool Put1SpaceAfterComma { get; set; } = false;
        //New OptionsVS3Dialog_end

        //New OptionsVS4Dialog_start
        public bool IndentConditionBracket { get; set; } = true;
        //New OptionsVS4Dialog_end

        //New OptionsVS6Dialog_start
        public bool LinebreakCaseWhen { get; set; } = true;
        public bool LinebreakCaseThen { get; set; } = true;
        public bool LinebreakCaseElse { get; set; } = true;
        public bool LinebreakCaseAndOr { get; set; } = true;
        public bool LinebreakBeforeOpenCaseBracket { get; set; } = true;
        public bool LinebreakAfterOpenCaseBracket { get; set; } = true;
        public bool LinebreakBeforeCloseCaseBracket { get; set; } = true;
        public bool LinebreakAfterCloseCaseBracket { get; set; } = true;
        public bool LinebreakCase { get; set; } = true;
        public bool IndentCaseBracketCheckbox { get; set; } = true;
        public bool CaseThenIndentCheckbox { get; set; } = true;
        public bool CaseElseIndentCheckbox { get; set; } = true;
        //New OptionsVS6Dialog_end

        //OptionsVS7Dialog_start
        public bool LinebreakBeforeOpenInsertBracket { get; set; } = true;
        public bool LinebreakAfterOpenInsertBracket { get; set; } = true;
        public bool LinebreakBeforeCloseInsertBracket { get; set; } = true;
        public bool LinebreakAfterCloseInsertBracket { get; set; } = true;
        public int NumCommasINSERT { get; set; } = 0;
        public bool IndentInsertBracket { get; set; } = true;
        //OptionsVS7Dialog_end

        //OptionsVS7Dialog_start
        public bool SPlinebreakBeforeParmBracket { get; set; } = true;
        public bool SPlinebreakAfterParmBracket { get; set; } = true;
        public bool SPlinebreakBeforeCloseParmBracket { get; set; } = true;
        public bool SPlinebreakAfterCloseParmBracket { get; set; } = true;
        public bool SPindentParmBracket { get; set; } = true;
        public int SpaceCommaChoice { get; set; } = 0;
        public int SpaceBracketChoice { get; set; } = 0;
        public int SpaceOperatorChoice { get; set; } = 0;
        public bool KeepEmptyLines { get; set; } = true;
        public bool SuppressSpaces { get; set; } = true;
        public bool SPlinebreakBeforeConditionBracket { get; set; } = true;
        public bool SPlinebreakAfterConditionBracket { get; set; } = true;
        public bool SPlinebreakBeforeCloseConditionBracket { get; set; } = true;
        public bool SPlinebreakAfterCloseConditionBracket { get; set; } = true;
        public bool SPindentConditionBracket { get; set; } = true;
        public bool SPlinebreakBeforeAND { get; set; } = true;
        public bool SPlinebreakAfterAND { get; set; } = true;
        //OptionsVS7Dialog_end

    }

    /// <summary>
    /// Options page for the license file path and the profile number.
    /// </summary>
    internal class OptionsPageGrid : DialogPage
    {
        [Category("SQLinForm Options")]
        [DisplayName("Path to sqlinformlicense.cfg")]
        [Description("Path to license file sqlinformlicense.cfg")]
        public string OptionLicensePath
        {
            get { return optionLicenseFilePath; }
            set { optionLicenseFilePath = value; }
        }

        [Category("SQLinForm Options")]
        [DisplayName("Profile Number")]
        [Description("Profile to be used (1,2,3 or 4)")]
        public int ProfileNumber
        {
            get { return profileNumber; }
            set { profileNumber = value; }
        }

        private string optionLicenseFilePath = "";
        /// <summary>
        /// The default of 1 lies within the range named in the property description.
        /// </summary>
        private int profileNumber = 1;

        private void InitializeComponent()
        {
        }


        protected override void OnApply(PageApplyEventArgs e)
        {
            // A value outside 1 to 4 shows the message and cancels the apply. base.OnApply, which
            // saves the values, is skipped on this branch.
            if (profileNumber < 1 || profileNumber > 4)

            {
                Microsoft.VisualStudio.Shell.VsShellUtilities.ShowMessageBox(
             this.Site,
             "Profile Number must be 1, 2, 3 or 4",
             "SQLinForm Message",
             OLEMSGICON.OLEMSGICON_INFO,
             OLEMSGBUTTON.OLEMSGBUTTON_OK,
             OLEMSGDEFBUTTON.OLEMSGDEFBUTTON_FIRST);

                e.ApplyBehavior = ApplyKind.Cancel;

            }
            else
            {
                base.OnApply(e);
            }
        }

        protected override void OnDeactivate(CancelEventArgs e)
        {
            // This is the same test as in OnApply, run when the user tries to leave the page.
            if (profileNumber < 1 || profileNumber > 4)
            {
                Microsoft.VisualStudio.Shell.VsShellUtilities.ShowMessageBox(
             this.Site,
             "Profile Number must be 1, 2, 3 or 4",
             "SQLinForm Message",
             OLEMSGICON.OLEMSGICON_INFO,
             OLEMSGBUTTON.OLEMSGBUTTON_OK,
             OLEMSGDEFBUTTON.OLEMSGDEFBUTTON_FIRST);

                // Cancelling the deactivation keeps the user on this page until the number is
                // changed to 1, 2, 3 or 4.
                e.Cancel = true;

            }
            else
            {
                base.OnDeactivate(e);
            }
        }
    }
}
