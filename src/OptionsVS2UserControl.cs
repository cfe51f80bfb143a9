/*
 * Builds the options page for SQL formatting. The left panel holds checkboxes and a combo box for
 * line-break and indent choices. The right panel holds four load/save profile slots and a
 * read-only live preview of a fixed example SQL. Each control's change handler copies its value
 * onto the OptionsLicenseDialog page, rebuilds the current profile string (Profile0String) through
 * ConfigFile.concatOptions, and re-formats the example with that string. Profiles are
 * pipe-separated strings that restoreOptionsOnUserControl maps back onto the controls by fixed
 * field positions, which fires the same handlers; initDone is cleared around such bulk restores so
 * the preview runs once afterwards.
 */
namespace SQLinFormVSIX
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using System.ComponentModel;

    public class OptionsVS2UserControl : UserControl
    {

        /// <summary>
        /// Read-only preview box; its whole text is replaced by the formatter's output each time
        /// formatExampleWithProfile0 runs with initDone set.
        /// </summary>
        private System.Windows.Forms.RichTextBox exampleRichTextBox;

        private System.Windows.Forms.SplitContainer splitContainer1;



        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label11;

        private TableLayoutPanel tableLayoutPanel15;
        private Label label14;
        private CheckBox lineBreakAfterCloseSelectBracketCheckBox;
        private CheckBox lineBreakBeforeCloseSelectBracketCheckBox;
        private CheckBox lineBreakAfterSelectBracketCheckBox;
        private CheckBox lineBreakBeforeSelectBracketCheckBox;
        private CheckBox indentSubSelectcheckBox;
        private Label label17;
        private CheckBox linebreakBeforeCloseConditionBracketCheckbox;
        private CheckBox linebreakAfterConditionBracketCheckbox;
        private CheckBox linebreakAfterCloseConditionBracketCheckbox;
        private CheckBox linebreakBeforeConditionBracketCheckbox;
        private CheckBox linebreakBeforeANDORCheckBox;
        private CheckBox linebreakAfterANDORCheckBox;
        private CheckBox indentANDORCheckBox;
        private Label label13;
        private CheckBox put1SpaceAfterCommaCheckBox;
        private CheckBox linebreakBeforeCommaCheckBox;
        private CheckBox moveCommLeftCheckBox;
        private CheckBox linebreakBeforeConcatCheckBox;
        private CheckBox linebreakAfterCommaCheckBox;
        private CheckBox linebreakAfterConcatCheckBox;
        private CheckBox indentConditionBracketCheckbox;
        private CheckBox linebreakCaseThenCheckbox;
        private CheckBox linebreakCaseWhenCheckbox;
        private CheckBox linebreakCaseElseCheckbox;
        private CheckBox linebreakCaseAndOrCheckbox;
        private Label label5;
        private CheckBox linebreakBeforeCloseCaseBracketCheckbox;
        private CheckBox linebreakAfterOpenCaseBracketCheckbox;
        private CheckBox linebreakBeforeOpenCaseBracketCheckbox;
        private CheckBox linebreakAfterCloseCaseBracketCheckbox;
        private CheckBox indentCaseBracketCheckbox;
        private CheckBox caseThenIndentCheckbox;
        private CheckBox caseElseIndentCheckbox;
        internal OptionsVS2Dialog optionsVisualStudioDialog;
        private TableLayoutPanel tableLayoutPanel1;
        private Button loadProfile1Button;
        private Button saveProfile2Button;
        private Button loadProfile4Button;
        private Button loadProfile3Button;
        private Button loadProfile2Button;
        private Button saveProfile3Button;
        private Button saveProfile1Button;
        private Button saveProfile4Button;
        /// <summary>
        /// Package that supplies both the options page and the preview formatter; it is set from
        /// outside and must be in place before Initialise is called.
        /// </summary>
        internal SQLinFormCommandPackage ppackage;
        private Label label1;
        private Label label15;
        private CheckBox linebreakCaseCheckbox;
        private Label label4;
        /// <summary>
        /// Columns-per-line choice with items "1" to "4"; the page stores the zero-based selected
        /// index, not the label.
        /// </summary>
        private ComboBox numCommaschoiceComboBox;
        /// <summary>
        /// Options page holding each individual setting, the current profile string and the four
        /// saved profile slots; looked up in Initialise, and every handler writes to it, so
        /// Initialise must run before the user changes any control.
        /// </summary>
        private OptionsLicenseDialog pageL;

        /// <summary>
        /// Formatter used only for the live preview; created in Initialise.
        /// </summary>
        private FormatSQLFromViewHost fvExampleSQL = null;

        /// <summary>
        /// False while controls are being set in bulk, so the preview is formatted once after the
        /// bulk change instead of once per control whose handler fires.
        /// </summary>
        private bool initDone = false;

        /// <summary>
        /// Fixed input for the live preview: several statements that exercise CASE, column lists, a
        /// sub-select, a join and bracketed AND/OR conditions, with leading dashed lines that are
        /// SQL comments.
        /// </summary>
        private string exampleSQL = " ------------------------------------------\n" +
                                        "-- This is an example SQL\n" +
                                        "-- Please click the button < Format SQL >\n" +
                                        "------------------------------------------\n" +

                                        "SELECT   ProductNumber, " +
                                        "Category =       " +
                                        "CASE ProductLine        " +
                                        "WHEN 'R' THEN 'Road'         " +
                                        "WHEN 'M' THEN 'Mountain'        " +
                                        "WHEN 'T' THEN 'Touring'       " +
                                        "WHEN 'S' THEN 'Other sale items'      " +
                                        "ELSE 'Not for sale'         " +
                                        "END,     " +
                                        "Name " +
                                       "FROM Production.Product " +
                                       "ORDER BY ProductNumber; " +


                                     " SELECT " +
                                      "price.col1 AS col1      " +
                                      ", price.col2 AS col2      " +
                                      ", price.col3 AS col3       " +
                                      ", MAX(price.col4) AS col4, " +
                                      "MAX(price.col5)AS col5, " +
                                      "MAX(price.col6) AS col6       " +
                                      ", MAX(price.col7) AS col7 " +
                                    "FROM    " +
                                      "Table1 t1, " +
                                      "TableSum t2, " +
                                      "(Select max(price) as col1, min(stockvalue) as col2 from pricetable pt where price < 1000 and customer > 234) " +
                                      "INNER JOIN " +
                                        " Table2 T2 ON      " +
                                        "column1 = col2 AND     " +
                                        "col2 = column3" +
                                       "WHERE   " +
                                        "column1OfTable2 = 'abcde' AND " +
                                        " " +
                                        "(column7 = 'abc123' or col5  >= 123) and " +
                                        "  " +
                                        "volume = 123 " +
                                        "GROUP BY col1, column2, tableCol3 " +
                                        "ORDER BY Column1, col2, columName3, c4 ;" +

                                        "UPDATE table1 " +
                                        "SET supplier_name = customer_name " +
                                        "WHERE EXISTS     (SELECT table2.customer_name     FROM table2     WHERE table2.customer_id = table1.supplier_id ;";


        /// <summary>
        /// Builds only the layout; the control is not tied to any settings until Initialise runs.
        /// </summary>
        public OptionsVS2UserControl()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Each checkbox gets its starting Checked value before its CheckedChanged handler is
        /// attached, so building the form fires none of the handlers. The left table is 2 columns
        /// by 25 rows, with bold headings at rows 1, 6, 10 and 16 for conditions, sub-selects,
        /// lists and CASE, and dependent options pushed right by a 13-pixel left margin. The right
        /// table stacks a heading, a 4x2 grid of load buttons (top row) and save buttons (bottom
        /// row), the "Live Preview" label and the preview box. The combo box starts with no item
        /// selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.exampleRichTextBox = new RichTextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.caseElseIndentCheckbox = new System.Windows.Forms.CheckBox();
            this.linebreakAfterConcatCheckBox = new System.Windows.Forms.CheckBox();
            this.linebreakAfterCloseCaseBracketCheckbox = new System.Windows.Forms.CheckBox();
            this.linebreakAfterOpenCaseBracketCheckbox = new System.Windows.Forms.CheckBox();
            this.linebreakCaseAndOrCheckbox = new System.Windows.Forms.CheckBox();
            this.linebreakCaseThenCheckbox = new System.Windows.Forms.CheckBox();
            this.indentCaseBracketCheckbox = new System.Windows.Forms.CheckBox();
            this.linebreakBeforeConcatCheckBox = new System.Windows.Forms.CheckBox();
            this.linebreakBeforeCloseCaseBracketCheckbox = new System.Windows.Forms.CheckBox();
            this.put1SpaceAfterCommaCheckBox = new System.Windows.Forms.CheckBox();
            this.caseThenIndentCheckbox = new System.Windows.Forms.CheckBox();
            this.lineBreakAfterCloseSelectBracketCheckBox = new System.Windows.Forms.CheckBox();
            this.linebreakCaseElseCheckbox = new System.Windows.Forms.CheckBox();
            this.linebreakCaseWhenCheckbox = new System.Windows.Forms.CheckBox();
            this.linebreakBeforeOpenCaseBracketCheckbox = new System.Windows.Forms.CheckBox();
            this.moveCommLeftCheckBox = new System.Windows.Forms.CheckBox();
            this.linebreakBeforeCommaCheckBox = new System.Windows.Forms.CheckBox();
            this.indentConditionBracketCheckbox = new System.Windows.Forms.CheckBox();
            this.linebreakAfterCommaCheckBox = new System.Windows.Forms.CheckBox();
            this.lineBreakAfterSelectBracketCheckBox = new System.Windows.Forms.CheckBox();
            this.lineBreakBeforeCloseSelectBracketCheckBox = new System.Windows.Forms.CheckBox();
            this.linebreakCaseCheckbox = new System.Windows.Forms.CheckBox();
            this.indentSubSelectcheckBox = new System.Windows.Forms.CheckBox();
            this.linebreakAfterANDORCheckBox = new System.Windows.Forms.CheckBox();
            this.lineBreakBeforeSelectBracketCheckBox = new System.Windows.Forms.CheckBox();
            this.linebreakAfterCloseConditionBracketCheckbox = new System.Windows.Forms.CheckBox();
            this.linebreakAfterConditionBracketCheckbox = new System.Windows.Forms.CheckBox();
            this.linebreakBeforeCloseConditionBracketCheckbox = new System.Windows.Forms.CheckBox();
            this.linebreakBeforeANDORCheckBox = new System.Windows.Forms.CheckBox();
            this.indentANDORCheckBox = new System.Windows.Forms.CheckBox();
            this.linebreakBeforeConditionBracketCheckbox = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numCommaschoiceComboBox = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.loadProfile1Button = new System.Windows.Forms.Button();
            this.saveProfile2Button = new System.Windows.Forms.Button();
            this.loadProfile4Button = new System.Windows.Forms.Button();
            this.loadProfile3Button = new System.Windows.Forms.Button();
            this.loadProfile2Button = new System.Windows.Forms.Button();
            this.saveProfile3Button = new System.Windows.Forms.Button();
            this.saveProfile1Button = new System.Windows.Forms.Button();
            this.saveProfile4Button = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // exampleRichTextBox
            // 
            this.exampleRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exampleRichTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.exampleRichTextBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exampleRichTextBox.Location = new System.Drawing.Point(3, 152);
            this.exampleRichTextBox.Name = "exampleRichTextBox";
            this.exampleRichTextBox.ReadOnly = true;
            this.exampleRichTextBox.Size = new System.Drawing.Size(595, 767);
            this.exampleRichTextBox.TabIndex = 50;
            this.exampleRichTextBox.Text = "Example";
            this.exampleRichTextBox.WordWrap = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel15);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel13);
            this.splitContainer1.Size = new System.Drawing.Size(1024, 800);
            this.splitContainer1.SplitterDistance = 419;
            this.splitContainer1.TabIndex = 52;
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.AutoScroll = true;
            this.tableLayoutPanel15.AutoSize = true;
            this.tableLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel15.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel15.ColumnCount = 2;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.Controls.Add(this.caseElseIndentCheckbox, 1, 23);
            this.tableLayoutPanel15.Controls.Add(this.linebreakAfterConcatCheckBox, 1, 15);
            this.tableLayoutPanel15.Controls.Add(this.linebreakAfterCloseCaseBracketCheckbox, 1, 21);
            this.tableLayoutPanel15.Controls.Add(this.linebreakAfterOpenCaseBracketCheckbox, 1, 20);
            this.tableLayoutPanel15.Controls.Add(this.linebreakCaseAndOrCheckbox, 1, 19);
            this.tableLayoutPanel15.Controls.Add(this.linebreakCaseThenCheckbox, 1, 18);
            this.tableLayoutPanel15.Controls.Add(this.indentCaseBracketCheckbox, 0, 22);
            this.tableLayoutPanel15.Controls.Add(this.linebreakBeforeConcatCheckBox, 0, 15);
            this.tableLayoutPanel15.Controls.Add(this.linebreakBeforeCloseCaseBracketCheckbox, 0, 21);
            this.tableLayoutPanel15.Controls.Add(this.put1SpaceAfterCommaCheckBox, 0, 14);
            this.tableLayoutPanel15.Controls.Add(this.caseThenIndentCheckbox, 0, 23);
            this.tableLayoutPanel15.Controls.Add(this.lineBreakAfterCloseSelectBracketCheckBox, 1, 8);
            this.tableLayoutPanel15.Controls.Add(this.linebreakCaseElseCheckbox, 0, 19);
            this.tableLayoutPanel15.Controls.Add(this.linebreakCaseWhenCheckbox, 0, 18);
            this.tableLayoutPanel15.Controls.Add(this.linebreakBeforeOpenCaseBracketCheckbox, 0, 20);
            this.tableLayoutPanel15.Controls.Add(this.moveCommLeftCheckBox, 0, 13);
            this.tableLayoutPanel15.Controls.Add(this.linebreakBeforeCommaCheckBox, 0, 12);
            this.tableLayoutPanel15.Controls.Add(this.indentConditionBracketCheckbox, 1, 5);
            this.tableLayoutPanel15.Controls.Add(this.linebreakAfterCommaCheckBox, 1, 12);
            this.tableLayoutPanel15.Controls.Add(this.lineBreakAfterSelectBracketCheckBox, 1, 7);
            this.tableLayoutPanel15.Controls.Add(this.lineBreakBeforeCloseSelectBracketCheckBox, 0, 8);
            this.tableLayoutPanel15.Controls.Add(this.linebreakCaseCheckbox, 0, 17);
            this.tableLayoutPanel15.Controls.Add(this.indentSubSelectcheckBox, 0, 9);
            this.tableLayoutPanel15.Controls.Add(this.linebreakAfterANDORCheckBox, 1, 4);
            this.tableLayoutPanel15.Controls.Add(this.lineBreakBeforeSelectBracketCheckBox, 0, 7);
            this.tableLayoutPanel15.Controls.Add(this.linebreakAfterCloseConditionBracketCheckbox, 1, 3);
            this.tableLayoutPanel15.Controls.Add(this.linebreakAfterConditionBracketCheckbox, 1, 2);
            this.tableLayoutPanel15.Controls.Add(this.linebreakBeforeCloseConditionBracketCheckbox, 0, 3);
            this.tableLayoutPanel15.Controls.Add(this.linebreakBeforeANDORCheckBox, 0, 4);
            this.tableLayoutPanel15.Controls.Add(this.indentANDORCheckBox, 0, 5);
            this.tableLayoutPanel15.Controls.Add(this.linebreakBeforeConditionBracketCheckbox, 0, 2);
            this.tableLayoutPanel15.Controls.Add(this.label14, 0, 10);
            this.tableLayoutPanel15.Controls.Add(this.label17, 0, 6);
            this.tableLayoutPanel15.Controls.Add(this.label13, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.label5, 0, 16);
            this.tableLayoutPanel15.Controls.Add(this.label4, 0, 11);
            this.tableLayoutPanel15.Controls.Add(this.numCommaschoiceComboBox, 1, 11);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 25;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.Size = new System.Drawing.Size(419, 800);
            this.tableLayoutPanel15.TabIndex = 0;
            // 
            // caseElseIndentCheckbox
            // 
            this.caseElseIndentCheckbox.AutoSize = true;
            this.caseElseIndentCheckbox.Checked = true;
            this.caseElseIndentCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.caseElseIndentCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.caseElseIndentCheckbox.Location = new System.Drawing.Point(173, 763);
            this.caseElseIndentCheckbox.Name = "caseElseIndentCheckbox";
            this.caseElseIndentCheckbox.Size = new System.Drawing.Size(127, 24);
            this.caseElseIndentCheckbox.TabIndex = 63;
            this.caseElseIndentCheckbox.Text = "Indent ELSE";
            this.caseElseIndentCheckbox.UseVisualStyleBackColor = true;
            this.caseElseIndentCheckbox.CheckedChanged += new System.EventHandler(this.caseElseIndentCheckbox_CheckedChanged);
            // 
            // linebreakAfterConcatCheckBox
            // 
            this.linebreakAfterConcatCheckBox.AutoSize = true;
            this.linebreakAfterConcatCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakAfterConcatCheckBox.Location = new System.Drawing.Point(173, 508);
            this.linebreakAfterConcatCheckBox.Name = "linebreakAfterConcatCheckBox";
            this.linebreakAfterConcatCheckBox.Size = new System.Drawing.Size(88, 24);
            this.linebreakAfterConcatCheckBox.TabIndex = 45;
            this.linebreakAfterConcatCheckBox.Text = "After | |";
            this.linebreakAfterConcatCheckBox.UseVisualStyleBackColor = true;
            this.linebreakAfterConcatCheckBox.CheckedChanged += new System.EventHandler(this.linebreakAfterConcatCheckBox_CheckedChanged);
            // 
            // linebreakAfterCloseCaseBracketCheckbox
            // 
            this.linebreakAfterCloseCaseBracketCheckbox.AutoSize = true;
            this.linebreakAfterCloseCaseBracketCheckbox.Checked = true;
            this.linebreakAfterCloseCaseBracketCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakAfterCloseCaseBracketCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakAfterCloseCaseBracketCheckbox.Location = new System.Drawing.Point(173, 703);
            this.linebreakAfterCloseCaseBracketCheckbox.Name = "linebreakAfterCloseCaseBracketCheckbox";
            this.linebreakAfterCloseCaseBracketCheckbox.Size = new System.Drawing.Size(99, 24);
            this.linebreakAfterCloseCaseBracketCheckbox.TabIndex = 48;
            this.linebreakAfterCloseCaseBracketCheckbox.Text = "After \" ) \"";
            this.linebreakAfterCloseCaseBracketCheckbox.UseVisualStyleBackColor = true;
            this.linebreakAfterCloseCaseBracketCheckbox.CheckedChanged += new System.EventHandler(this.linebreakAfterCloseCaseBracketCheckbox_CheckedChanged);
            // 
            // linebreakAfterOpenCaseBracketCheckbox
            // 
            this.linebreakAfterOpenCaseBracketCheckbox.AutoSize = true;
            this.linebreakAfterOpenCaseBracketCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakAfterOpenCaseBracketCheckbox.Location = new System.Drawing.Point(173, 673);
            this.linebreakAfterOpenCaseBracketCheckbox.Name = "linebreakAfterOpenCaseBracketCheckbox";
            this.linebreakAfterOpenCaseBracketCheckbox.Size = new System.Drawing.Size(99, 24);
            this.linebreakAfterOpenCaseBracketCheckbox.TabIndex = 46;
            this.linebreakAfterOpenCaseBracketCheckbox.Text = "After \" ( \"";
            this.linebreakAfterOpenCaseBracketCheckbox.UseVisualStyleBackColor = true;
            this.linebreakAfterOpenCaseBracketCheckbox.CheckedChanged += new System.EventHandler(this.linebreakAfterOpenCaseBracketCheckbox_CheckedChanged);
            // 
            // linebreakCaseAndOrCheckbox
            // 
            this.linebreakCaseAndOrCheckbox.AutoSize = true;
            this.linebreakCaseAndOrCheckbox.Checked = true;
            this.linebreakCaseAndOrCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakCaseAndOrCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakCaseAndOrCheckbox.Location = new System.Drawing.Point(173, 643);
            this.linebreakCaseAndOrCheckbox.Name = "linebreakCaseAndOrCheckbox";
            this.linebreakCaseAndOrCheckbox.Size = new System.Drawing.Size(97, 24);
            this.linebreakCaseAndOrCheckbox.TabIndex = 38;
            this.linebreakCaseAndOrCheckbox.Text = "AND/OR";
            this.linebreakCaseAndOrCheckbox.UseVisualStyleBackColor = true;
            this.linebreakCaseAndOrCheckbox.CheckedChanged += new System.EventHandler(this.linebreakCaseAndOrCheckbox_CheckedChanged);
            // 
            // linebreakCaseThenCheckbox
            // 
            this.linebreakCaseThenCheckbox.AutoSize = true;
            this.linebreakCaseThenCheckbox.Checked = true;
            this.linebreakCaseThenCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakCaseThenCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakCaseThenCheckbox.Location = new System.Drawing.Point(173, 613);
            this.linebreakCaseThenCheckbox.Name = "linebreakCaseThenCheckbox";
            this.linebreakCaseThenCheckbox.Size = new System.Drawing.Size(78, 24);
            this.linebreakCaseThenCheckbox.TabIndex = 38;
            this.linebreakCaseThenCheckbox.Text = "THEN";
            this.linebreakCaseThenCheckbox.UseVisualStyleBackColor = true;
            this.linebreakCaseThenCheckbox.CheckedChanged += new System.EventHandler(this.linebreakCaseThenCheckbox_CheckedChanged);
            // 
            // indentCaseBracketCheckbox
            // 
            this.indentCaseBracketCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.indentCaseBracketCheckbox.AutoSize = true;
            this.indentCaseBracketCheckbox.Checked = true;
            this.indentCaseBracketCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel15.SetColumnSpan(this.indentCaseBracketCheckbox, 2);
            this.indentCaseBracketCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.indentCaseBracketCheckbox.Location = new System.Drawing.Point(13, 733);
            this.indentCaseBracketCheckbox.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.indentCaseBracketCheckbox.Name = "indentCaseBracketCheckbox";
            this.indentCaseBracketCheckbox.Size = new System.Drawing.Size(212, 24);
            this.indentCaseBracketCheckbox.TabIndex = 62;
            this.indentCaseBracketCheckbox.Text = "Indent CASE in Brackets";
            this.indentCaseBracketCheckbox.UseVisualStyleBackColor = true;
            this.indentCaseBracketCheckbox.CheckedChanged += new System.EventHandler(this.indentCaseBracketCheckbox_CheckedChanged);
            // 
            // linebreakBeforeConcatCheckBox
            // 
            this.linebreakBeforeConcatCheckBox.AutoSize = true;
            this.linebreakBeforeConcatCheckBox.Checked = true;
            this.linebreakBeforeConcatCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakBeforeConcatCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakBeforeConcatCheckBox.Location = new System.Drawing.Point(3, 508);
            this.linebreakBeforeConcatCheckBox.Name = "linebreakBeforeConcatCheckBox";
            this.linebreakBeforeConcatCheckBox.Size = new System.Drawing.Size(101, 24);
            this.linebreakBeforeConcatCheckBox.TabIndex = 44;
            this.linebreakBeforeConcatCheckBox.Text = "Before | |";
            this.linebreakBeforeConcatCheckBox.UseVisualStyleBackColor = true;
            this.linebreakBeforeConcatCheckBox.CheckedChanged += new System.EventHandler(this.linebreakBeforeConcatCheckBox_CheckedChanged);
            // 
            // linebreakBeforeCloseCaseBracketCheckbox
            // 
            this.linebreakBeforeCloseCaseBracketCheckbox.AutoSize = true;
            this.linebreakBeforeCloseCaseBracketCheckbox.Checked = true;
            this.linebreakBeforeCloseCaseBracketCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakBeforeCloseCaseBracketCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakBeforeCloseCaseBracketCheckbox.Location = new System.Drawing.Point(13, 703);
            this.linebreakBeforeCloseCaseBracketCheckbox.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.linebreakBeforeCloseCaseBracketCheckbox.Name = "linebreakBeforeCloseCaseBracketCheckbox";
            this.linebreakBeforeCloseCaseBracketCheckbox.Size = new System.Drawing.Size(112, 24);
            this.linebreakBeforeCloseCaseBracketCheckbox.TabIndex = 47;
            this.linebreakBeforeCloseCaseBracketCheckbox.Text = "Before \" ) \"";
            this.linebreakBeforeCloseCaseBracketCheckbox.UseVisualStyleBackColor = true;
            this.linebreakBeforeCloseCaseBracketCheckbox.CheckedChanged += new System.EventHandler(this.linebreakBeforeCloseCaseBracketCheckbox_CheckedChanged);
            // 
            // put1SpaceAfterCommaCheckBox
            // 
            this.put1SpaceAfterCommaCheckBox.AutoSize = true;
            this.put1SpaceAfterCommaCheckBox.Checked = true;
            this.put1SpaceAfterCommaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel15.SetColumnSpan(this.put1SpaceAfterCommaCheckBox, 2);
            this.put1SpaceAfterCommaCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.put1SpaceAfterCommaCheckBox.Location = new System.Drawing.Point(13, 478);
            this.put1SpaceAfterCommaCheckBox.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.put1SpaceAfterCommaCheckBox.Name = "put1SpaceAfterCommaCheckBox";
            this.put1SpaceAfterCommaCheckBox.Size = new System.Drawing.Size(264, 24);
            this.put1SpaceAfterCommaCheckBox.TabIndex = 38;
            this.put1SpaceAfterCommaCheckBox.Text = "Always put 1 space after comma";
            this.put1SpaceAfterCommaCheckBox.UseVisualStyleBackColor = true;
            this.put1SpaceAfterCommaCheckBox.CheckedChanged += new System.EventHandler(this.put1SpaceAfterCommaCheckBox_CheckedChanged);
            // 
            // caseThenIndentCheckbox
            // 
            this.caseThenIndentCheckbox.AutoSize = true;
            this.caseThenIndentCheckbox.Checked = true;
            this.caseThenIndentCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.caseThenIndentCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.caseThenIndentCheckbox.Location = new System.Drawing.Point(13, 763);
            this.caseThenIndentCheckbox.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.caseThenIndentCheckbox.Name = "caseThenIndentCheckbox";
            this.caseThenIndentCheckbox.Size = new System.Drawing.Size(128, 24);
            this.caseThenIndentCheckbox.TabIndex = 64;
            this.caseThenIndentCheckbox.Text = "Indent THEN";
            this.caseThenIndentCheckbox.UseVisualStyleBackColor = true;
            this.caseThenIndentCheckbox.CheckedChanged += new System.EventHandler(this.caseThenIndentCheckbox_CheckedChanged);
            // 
            // lineBreakAfterCloseSelectBracketCheckBox
            // 
            this.lineBreakAfterCloseSelectBracketCheckBox.AutoSize = true;
            this.lineBreakAfterCloseSelectBracketCheckBox.Checked = true;
            this.lineBreakAfterCloseSelectBracketCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lineBreakAfterCloseSelectBracketCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineBreakAfterCloseSelectBracketCheckBox.Location = new System.Drawing.Point(173, 279);
            this.lineBreakAfterCloseSelectBracketCheckBox.Name = "lineBreakAfterCloseSelectBracketCheckBox";
            this.lineBreakAfterCloseSelectBracketCheckBox.Size = new System.Drawing.Size(99, 24);
            this.lineBreakAfterCloseSelectBracketCheckBox.TabIndex = 46;
            this.lineBreakAfterCloseSelectBracketCheckBox.Text = "After \" ) \"";
            this.lineBreakAfterCloseSelectBracketCheckBox.UseVisualStyleBackColor = true;
            this.lineBreakAfterCloseSelectBracketCheckBox.CheckedChanged += new System.EventHandler(this.lineBreakAfterCloseSelectBracketCheckBox_CheckedChanged);
            // 
            // linebreakCaseElseCheckbox
            // 
            this.linebreakCaseElseCheckbox.AutoSize = true;
            this.linebreakCaseElseCheckbox.Checked = true;
            this.linebreakCaseElseCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakCaseElseCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakCaseElseCheckbox.Location = new System.Drawing.Point(13, 643);
            this.linebreakCaseElseCheckbox.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.linebreakCaseElseCheckbox.Name = "linebreakCaseElseCheckbox";
            this.linebreakCaseElseCheckbox.Size = new System.Drawing.Size(77, 24);
            this.linebreakCaseElseCheckbox.TabIndex = 37;
            this.linebreakCaseElseCheckbox.Text = "ELSE";
            this.linebreakCaseElseCheckbox.UseVisualStyleBackColor = true;
            this.linebreakCaseElseCheckbox.CheckedChanged += new System.EventHandler(this.linebreakCaseElseCheckbox_CheckedChanged);
            // 
            // linebreakCaseWhenCheckbox
            // 
            this.linebreakCaseWhenCheckbox.AutoSize = true;
            this.linebreakCaseWhenCheckbox.Checked = true;
            this.linebreakCaseWhenCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakCaseWhenCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakCaseWhenCheckbox.Location = new System.Drawing.Point(13, 613);
            this.linebreakCaseWhenCheckbox.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.linebreakCaseWhenCheckbox.Name = "linebreakCaseWhenCheckbox";
            this.linebreakCaseWhenCheckbox.Size = new System.Drawing.Size(84, 24);
            this.linebreakCaseWhenCheckbox.TabIndex = 37;
            this.linebreakCaseWhenCheckbox.Text = "WHEN";
            this.linebreakCaseWhenCheckbox.UseVisualStyleBackColor = true;
            this.linebreakCaseWhenCheckbox.CheckedChanged += new System.EventHandler(this.linebreakCaseWhenCheckbox_CheckedChanged);
            // 
            // linebreakBeforeOpenCaseBracketCheckbox
            // 
            this.linebreakBeforeOpenCaseBracketCheckbox.AutoSize = true;
            this.linebreakBeforeOpenCaseBracketCheckbox.Checked = true;
            this.linebreakBeforeOpenCaseBracketCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakBeforeOpenCaseBracketCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakBeforeOpenCaseBracketCheckbox.Location = new System.Drawing.Point(13, 673);
            this.linebreakBeforeOpenCaseBracketCheckbox.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.linebreakBeforeOpenCaseBracketCheckbox.Name = "linebreakBeforeOpenCaseBracketCheckbox";
            this.linebreakBeforeOpenCaseBracketCheckbox.Size = new System.Drawing.Size(112, 24);
            this.linebreakBeforeOpenCaseBracketCheckbox.TabIndex = 45;
            this.linebreakBeforeOpenCaseBracketCheckbox.Text = "Before \" ( \"";
            this.linebreakBeforeOpenCaseBracketCheckbox.UseVisualStyleBackColor = true;
            this.linebreakBeforeOpenCaseBracketCheckbox.CheckedChanged += new System.EventHandler(this.linebreakBeforeOpenCaseBracketCheckbox_CheckedChanged);
            // 
            // moveCommLeftCheckBox
            // 
            this.moveCommLeftCheckBox.AutoSize = true;
            this.moveCommLeftCheckBox.Checked = true;
            this.moveCommLeftCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel15.SetColumnSpan(this.moveCommLeftCheckBox, 2);
            this.moveCommLeftCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moveCommLeftCheckBox.Location = new System.Drawing.Point(13, 448);
            this.moveCommLeftCheckBox.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.moveCommLeftCheckBox.Name = "moveCommLeftCheckBox";
            this.moveCommLeftCheckBox.Size = new System.Drawing.Size(245, 24);
            this.moveCommLeftCheckBox.TabIndex = 44;
            this.moveCommLeftCheckBox.Text = "Move comma 2 cols to the left";
            this.moveCommLeftCheckBox.UseVisualStyleBackColor = true;
            this.moveCommLeftCheckBox.CheckedChanged += new System.EventHandler(this.moveCommLeftCheckBox_CheckedChanged);
            // 
            // linebreakBeforeCommaCheckBox
            // 
            this.linebreakBeforeCommaCheckBox.AutoSize = true;
            this.linebreakBeforeCommaCheckBox.Checked = true;
            this.linebreakBeforeCommaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakBeforeCommaCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakBeforeCommaCheckBox.Location = new System.Drawing.Point(3, 418);
            this.linebreakBeforeCommaCheckBox.Name = "linebreakBeforeCommaCheckBox";
            this.linebreakBeforeCommaCheckBox.Size = new System.Drawing.Size(142, 24);
            this.linebreakBeforeCommaCheckBox.TabIndex = 43;
            this.linebreakBeforeCommaCheckBox.Text = "Before Comma";
            this.linebreakBeforeCommaCheckBox.UseVisualStyleBackColor = true;
            this.linebreakBeforeCommaCheckBox.CheckedChanged += new System.EventHandler(this.linebreakBeforeCommaCheckBox_CheckedChanged);
            // 
            // indentConditionBracketCheckbox
            // 
            this.indentConditionBracketCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.indentConditionBracketCheckbox.AutoSize = true;
            this.indentConditionBracketCheckbox.Checked = true;
            this.indentConditionBracketCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.indentConditionBracketCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.indentConditionBracketCheckbox.Location = new System.Drawing.Point(173, 174);
            this.indentConditionBracketCheckbox.Name = "indentConditionBracketCheckbox";
            this.indentConditionBracketCheckbox.Size = new System.Drawing.Size(243, 24);
            this.indentConditionBracketCheckbox.TabIndex = 61;
            this.indentConditionBracketCheckbox.Text = "Indent Conditions in Brackets";
            this.indentConditionBracketCheckbox.UseVisualStyleBackColor = true;
            this.indentConditionBracketCheckbox.CheckedChanged += new System.EventHandler(this.indentConditionBracketCheckbox_CheckedChanged);
            // 
            // linebreakAfterCommaCheckBox
            // 
            this.linebreakAfterCommaCheckBox.AutoSize = true;
            this.linebreakAfterCommaCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakAfterCommaCheckBox.Location = new System.Drawing.Point(173, 418);
            this.linebreakAfterCommaCheckBox.Name = "linebreakAfterCommaCheckBox";
            this.linebreakAfterCommaCheckBox.Size = new System.Drawing.Size(129, 24);
            this.linebreakAfterCommaCheckBox.TabIndex = 42;
            this.linebreakAfterCommaCheckBox.Text = "After Comma";
            this.linebreakAfterCommaCheckBox.UseVisualStyleBackColor = true;
            this.linebreakAfterCommaCheckBox.CheckedChanged += new System.EventHandler(this.linebreakAfterCommaCheckBox_CheckedChanged);
            // 
            // lineBreakAfterSelectBracketCheckBox
            // 
            this.lineBreakAfterSelectBracketCheckBox.AutoSize = true;
            this.lineBreakAfterSelectBracketCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineBreakAfterSelectBracketCheckBox.Location = new System.Drawing.Point(173, 249);
            this.lineBreakAfterSelectBracketCheckBox.Name = "lineBreakAfterSelectBracketCheckBox";
            this.lineBreakAfterSelectBracketCheckBox.Size = new System.Drawing.Size(99, 24);
            this.lineBreakAfterSelectBracketCheckBox.TabIndex = 45;
            this.lineBreakAfterSelectBracketCheckBox.Text = "After \" ( \"";
            this.lineBreakAfterSelectBracketCheckBox.UseVisualStyleBackColor = true;
            this.lineBreakAfterSelectBracketCheckBox.CheckedChanged += new System.EventHandler(this.lineBreakAfterSelectBracketCheckBox_CheckedChanged);
            // 
            // lineBreakBeforeCloseSelectBracketCheckBox
            // 
            this.lineBreakBeforeCloseSelectBracketCheckBox.AutoSize = true;
            this.lineBreakBeforeCloseSelectBracketCheckBox.Checked = true;
            this.lineBreakBeforeCloseSelectBracketCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lineBreakBeforeCloseSelectBracketCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineBreakBeforeCloseSelectBracketCheckBox.Location = new System.Drawing.Point(3, 279);
            this.lineBreakBeforeCloseSelectBracketCheckBox.Name = "lineBreakBeforeCloseSelectBracketCheckBox";
            this.lineBreakBeforeCloseSelectBracketCheckBox.Size = new System.Drawing.Size(112, 24);
            this.lineBreakBeforeCloseSelectBracketCheckBox.TabIndex = 38;
            this.lineBreakBeforeCloseSelectBracketCheckBox.Text = "Before \" ) \"";
            this.lineBreakBeforeCloseSelectBracketCheckBox.UseVisualStyleBackColor = true;
            this.lineBreakBeforeCloseSelectBracketCheckBox.CheckedChanged += new System.EventHandler(this.lineBreakBeforeCloseSelectBracketCheckBox_CheckedChanged);
            // 
            // linebreakCaseCheckbox
            // 
            this.linebreakCaseCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.linebreakCaseCheckbox.AutoSize = true;
            this.linebreakCaseCheckbox.Checked = true;
            this.linebreakCaseCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakCaseCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakCaseCheckbox.Location = new System.Drawing.Point(3, 583);
            this.linebreakCaseCheckbox.Name = "linebreakCaseCheckbox";
            this.linebreakCaseCheckbox.Size = new System.Drawing.Size(158, 24);
            this.linebreakCaseCheckbox.TabIndex = 61;
            this.linebreakCaseCheckbox.Text = "CASE Statement";
            this.linebreakCaseCheckbox.UseVisualStyleBackColor = true;
            this.linebreakCaseCheckbox.CheckedChanged += new System.EventHandler(this.linebreakCaseCheckbox_CheckedChanged);
            // 
            // indentSubSelectcheckBox
            // 
            this.indentSubSelectcheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.indentSubSelectcheckBox.AutoSize = true;
            this.indentSubSelectcheckBox.Checked = true;
            this.indentSubSelectcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.indentSubSelectcheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.indentSubSelectcheckBox.Location = new System.Drawing.Point(3, 309);
            this.indentSubSelectcheckBox.Name = "indentSubSelectcheckBox";
            this.indentSubSelectcheckBox.Size = new System.Drawing.Size(164, 24);
            this.indentSubSelectcheckBox.TabIndex = 60;
            this.indentSubSelectcheckBox.Text = "Indent Sub-Select";
            this.indentSubSelectcheckBox.UseVisualStyleBackColor = true;
            this.indentSubSelectcheckBox.CheckedChanged += new System.EventHandler(this.indentSubSelectcheckBox_CheckedChanged);
            // 
            // linebreakAfterANDORCheckBox
            // 
            this.linebreakAfterANDORCheckBox.AutoSize = true;
            this.linebreakAfterANDORCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakAfterANDORCheckBox.Location = new System.Drawing.Point(173, 144);
            this.linebreakAfterANDORCheckBox.Name = "linebreakAfterANDORCheckBox";
            this.linebreakAfterANDORCheckBox.Size = new System.Drawing.Size(136, 24);
            this.linebreakAfterANDORCheckBox.TabIndex = 45;
            this.linebreakAfterANDORCheckBox.Text = "After AND/OR";
            this.linebreakAfterANDORCheckBox.UseVisualStyleBackColor = true;
            this.linebreakAfterANDORCheckBox.CheckedChanged += new System.EventHandler(this.linebreakAfterANDORCheckBox_CheckedChanged);
            // 
            // lineBreakBeforeSelectBracketCheckBox
            // 
            this.lineBreakBeforeSelectBracketCheckBox.AutoSize = true;
            this.lineBreakBeforeSelectBracketCheckBox.Checked = true;
            this.lineBreakBeforeSelectBracketCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lineBreakBeforeSelectBracketCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineBreakBeforeSelectBracketCheckBox.Location = new System.Drawing.Point(3, 249);
            this.lineBreakBeforeSelectBracketCheckBox.Name = "lineBreakBeforeSelectBracketCheckBox";
            this.lineBreakBeforeSelectBracketCheckBox.Size = new System.Drawing.Size(112, 24);
            this.lineBreakBeforeSelectBracketCheckBox.TabIndex = 44;
            this.lineBreakBeforeSelectBracketCheckBox.Text = "Before \" ( \"";
            this.lineBreakBeforeSelectBracketCheckBox.UseVisualStyleBackColor = true;
            this.lineBreakBeforeSelectBracketCheckBox.CheckedChanged += new System.EventHandler(this.lineBreakBeforeSelectBracketCheckBox_CheckedChanged);
            // 
            // linebreakAfterCloseConditionBracketCheckbox
            // 
            this.linebreakAfterCloseConditionBracketCheckbox.AutoSize = true;
            this.linebreakAfterCloseConditionBracketCheckbox.Checked = true;
            this.linebreakAfterCloseConditionBracketCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakAfterCloseConditionBracketCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakAfterCloseConditionBracketCheckbox.Location = new System.Drawing.Point(173, 114);
            this.linebreakAfterCloseConditionBracketCheckbox.Name = "linebreakAfterCloseConditionBracketCheckbox";
            this.linebreakAfterCloseConditionBracketCheckbox.Size = new System.Drawing.Size(99, 24);
            this.linebreakAfterCloseConditionBracketCheckbox.TabIndex = 46;
            this.linebreakAfterCloseConditionBracketCheckbox.Text = "After \" ) \"";
            this.linebreakAfterCloseConditionBracketCheckbox.UseVisualStyleBackColor = true;
            this.linebreakAfterCloseConditionBracketCheckbox.CheckedChanged += new System.EventHandler(this.linebreakAfterCloseConditionBracketCheckbox_CheckedChanged);
            // 
            // linebreakAfterConditionBracketCheckbox
            // 
            this.linebreakAfterConditionBracketCheckbox.AutoSize = true;
            this.linebreakAfterConditionBracketCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakAfterConditionBracketCheckbox.Location = new System.Drawing.Point(173, 84);
            this.linebreakAfterConditionBracketCheckbox.Name = "linebreakAfterConditionBracketCheckbox";
            this.linebreakAfterConditionBracketCheckbox.Size = new System.Drawing.Size(99, 24);
            this.linebreakAfterConditionBracketCheckbox.TabIndex = 45;
            this.linebreakAfterConditionBracketCheckbox.Text = "After \" ( \"";
            this.linebreakAfterConditionBracketCheckbox.UseVisualStyleBackColor = true;
            this.linebreakAfterConditionBracketCheckbox.CheckedChanged += new System.EventHandler(this.linebreakAfterConditionBracketCheckbox_CheckedChanged);
            // 
            // linebreakBeforeCloseConditionBracketCheckbox
            // 
            this.linebreakBeforeCloseConditionBracketCheckbox.AutoSize = true;
            this.linebreakBeforeCloseConditionBracketCheckbox.Checked = true;
            this.linebreakBeforeCloseConditionBracketCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakBeforeCloseConditionBracketCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakBeforeCloseConditionBracketCheckbox.Location = new System.Drawing.Point(3, 114);
            this.linebreakBeforeCloseConditionBracketCheckbox.Name = "linebreakBeforeCloseConditionBracketCheckbox";
            this.linebreakBeforeCloseConditionBracketCheckbox.Size = new System.Drawing.Size(112, 24);
            this.linebreakBeforeCloseConditionBracketCheckbox.TabIndex = 38;
            this.linebreakBeforeCloseConditionBracketCheckbox.Text = "Before \" ) \"";
            this.linebreakBeforeCloseConditionBracketCheckbox.UseVisualStyleBackColor = true;
            this.linebreakBeforeCloseConditionBracketCheckbox.CheckedChanged += new System.EventHandler(this.linebreakBeforeCloseConditionBracketCheckbox_CheckedChanged);
            // 
            // linebreakBeforeANDORCheckBox
            // 
            this.linebreakBeforeANDORCheckBox.AutoSize = true;
            this.linebreakBeforeANDORCheckBox.Checked = true;
            this.linebreakBeforeANDORCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakBeforeANDORCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakBeforeANDORCheckBox.Location = new System.Drawing.Point(3, 144);
            this.linebreakBeforeANDORCheckBox.Name = "linebreakBeforeANDORCheckBox";
            this.linebreakBeforeANDORCheckBox.Size = new System.Drawing.Size(149, 24);
            this.linebreakBeforeANDORCheckBox.TabIndex = 44;
            this.linebreakBeforeANDORCheckBox.Text = "Before AND/OR";
            this.linebreakBeforeANDORCheckBox.UseVisualStyleBackColor = true;
            this.linebreakBeforeANDORCheckBox.CheckedChanged += new System.EventHandler(this.linebreakBeforeANDORCheckBox_CheckedChanged);
            // 
            // indentANDORCheckBox
            // 
            this.indentANDORCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.indentANDORCheckBox.AutoSize = true;
            this.indentANDORCheckBox.Checked = true;
            this.indentANDORCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.indentANDORCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.indentANDORCheckBox.Location = new System.Drawing.Point(3, 174);
            this.indentANDORCheckBox.Name = "indentANDORCheckBox";
            this.indentANDORCheckBox.Size = new System.Drawing.Size(147, 24);
            this.indentANDORCheckBox.TabIndex = 47;
            this.indentANDORCheckBox.Text = "Indent AND/OR";
            this.indentANDORCheckBox.UseVisualStyleBackColor = true;
            this.indentANDORCheckBox.CheckedChanged += new System.EventHandler(this.indentANDORCheckBox_CheckedChanged);
            // 
            // linebreakBeforeConditionBracketCheckbox
            // 
            this.linebreakBeforeConditionBracketCheckbox.AutoSize = true;
            this.linebreakBeforeConditionBracketCheckbox.Checked = true;
            this.linebreakBeforeConditionBracketCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linebreakBeforeConditionBracketCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linebreakBeforeConditionBracketCheckbox.Location = new System.Drawing.Point(3, 84);
            this.linebreakBeforeConditionBracketCheckbox.Name = "linebreakBeforeConditionBracketCheckbox";
            this.linebreakBeforeConditionBracketCheckbox.Size = new System.Drawing.Size(112, 24);
            this.linebreakBeforeConditionBracketCheckbox.TabIndex = 44;
            this.linebreakBeforeConditionBracketCheckbox.Text = "Before \" ( \"";
            this.linebreakBeforeConditionBracketCheckbox.UseVisualStyleBackColor = true;
            this.linebreakBeforeConditionBracketCheckbox.CheckedChanged += new System.EventHandler(this.linebreakBeforeConditionBracketCheckbox_CheckedChanged);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label14.AutoSize = true;
            this.tableLayoutPanel15.SetColumnSpan(this.label14, 2);
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(0, 346);
            this.label14.Margin = new System.Windows.Forms.Padding(0, 10, 3, 10);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(189, 25);
            this.label14.TabIndex = 75;
            this.label14.Text = "Linebreak for Lists";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label17.AutoSize = true;
            this.tableLayoutPanel15.SetColumnSpan(this.label17, 2);
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(0, 211);
            this.label17.Margin = new System.Windows.Forms.Padding(0, 10, 3, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(263, 25);
            this.label17.TabIndex = 73;
            this.label17.Text = "Linebreak for Sub-Selects";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.tableLayoutPanel15.SetColumnSpan(this.label13, 2);
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(0, 46);
            this.label13.Margin = new System.Windows.Forms.Padding(0, 10, 3, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(247, 25);
            this.label13.TabIndex = 71;
            this.label13.Text = "Linebreak for Conditions";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tableLayoutPanel15.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.label1.Size = new System.Drawing.Size(414, 36);
            this.label1.TabIndex = 84;
            this.label1.Text = "Current Formatting Profile";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.tableLayoutPanel15.SetColumnSpan(this.label5, 2);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(0, 545);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 10, 3, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(204, 25);
            this.label5.TabIndex = 83;
            this.label5.Text = "Linebreak for CASE";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 388);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(146, 20);
            this.label4.TabIndex = 85;
            this.label4.Text = "Columns per Line:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numCommaschoiceComboBox
            // 
            this.numCommaschoiceComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.numCommaschoiceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numCommaschoiceComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numCommaschoiceComboBox.FormattingEnabled = true;
            this.numCommaschoiceComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.numCommaschoiceComboBox.Location = new System.Drawing.Point(173, 384);
            this.numCommaschoiceComboBox.Name = "numCommaschoiceComboBox";
            this.numCommaschoiceComboBox.Size = new System.Drawing.Size(86, 28);
            this.numCommaschoiceComboBox.TabIndex = 86;
            this.numCommaschoiceComboBox.SelectedIndexChanged += new System.EventHandler(this.numCommaschoiceComboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.AutoScroll = true;
            this.tableLayoutPanel13.AutoSize = true;
            this.tableLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.exampleRichTextBox, 0, 3);
            this.tableLayoutPanel13.Controls.Add(this.label11, 0, 2);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 6;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.Size = new System.Drawing.Size(601, 800);
            this.tableLayoutPanel13.TabIndex = 51;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(5, 0);
            this.label15.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label15.Name = "label15";
            this.label15.Padding = new System.Windows.Forms.Padding(5);
            this.label15.Size = new System.Drawing.Size(596, 36);
            this.label15.TabIndex = 68;
            this.label15.Text = "Save / Load Formatting Profiles";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.loadProfile1Button, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.saveProfile2Button, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.loadProfile4Button, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.loadProfile3Button, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.loadProfile2Button, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.saveProfile3Button, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.saveProfile1Button, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.saveProfile4Button, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 39);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(595, 72);
            this.tableLayoutPanel1.TabIndex = 67;
            // 
            // loadProfile1Button
            // 
            this.loadProfile1Button.AutoSize = true;
            this.loadProfile1Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.loadProfile1Button.BackColor = System.Drawing.SystemColors.Info;
            this.loadProfile1Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadProfile1Button.Location = new System.Drawing.Point(3, 3);
            this.loadProfile1Button.Name = "loadProfile1Button";
            this.loadProfile1Button.Size = new System.Drawing.Size(116, 30);
            this.loadProfile1Button.TabIndex = 62;
            this.loadProfile1Button.Text = "Load Profile 1";
            this.loadProfile1Button.UseVisualStyleBackColor = false;
            this.loadProfile1Button.Click += new System.EventHandler(this.loadProfile1Button_Click);
            // 
            // saveProfile2Button
            // 
            this.saveProfile2Button.AutoSize = true;
            this.saveProfile2Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.saveProfile2Button.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.saveProfile2Button.Location = new System.Drawing.Point(125, 39);
            this.saveProfile2Button.Name = "saveProfile2Button";
            this.saveProfile2Button.Size = new System.Drawing.Size(116, 30);
            this.saveProfile2Button.TabIndex = 65;
            this.saveProfile2Button.Text = "Save Profile 2";
            this.saveProfile2Button.UseVisualStyleBackColor = false;
            this.saveProfile2Button.Click += new System.EventHandler(this.saveProfile2Button_Click);
            // 
            // loadProfile4Button
            // 
            this.loadProfile4Button.AutoSize = true;
            this.loadProfile4Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.loadProfile4Button.BackColor = System.Drawing.SystemColors.Info;
            this.loadProfile4Button.Location = new System.Drawing.Point(369, 3);
            this.loadProfile4Button.Name = "loadProfile4Button";
            this.loadProfile4Button.Size = new System.Drawing.Size(116, 30);
            this.loadProfile4Button.TabIndex = 62;
            this.loadProfile4Button.Text = "Load Profile 4";
            this.loadProfile4Button.UseVisualStyleBackColor = false;
            this.loadProfile4Button.Click += new System.EventHandler(this.loadProfile4Button_Click);
            // 
            // loadProfile3Button
            // 
            this.loadProfile3Button.AutoSize = true;
            this.loadProfile3Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.loadProfile3Button.BackColor = System.Drawing.SystemColors.Info;
            this.loadProfile3Button.Location = new System.Drawing.Point(247, 3);
            this.loadProfile3Button.Name = "loadProfile3Button";
            this.loadProfile3Button.Size = new System.Drawing.Size(116, 30);
            this.loadProfile3Button.TabIndex = 62;
            this.loadProfile3Button.Text = "Load Profile 3";
            this.loadProfile3Button.UseVisualStyleBackColor = false;
            this.loadProfile3Button.Click += new System.EventHandler(this.loadProfile3Button_Click);
            // 
            // loadProfile2Button
            // 
            this.loadProfile2Button.AutoSize = true;
            this.loadProfile2Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.loadProfile2Button.BackColor = System.Drawing.SystemColors.Info;
            this.loadProfile2Button.Location = new System.Drawing.Point(125, 3);
            this.loadProfile2Button.Name = "loadProfile2Button";
            this.loadProfile2Button.Size = new System.Drawing.Size(116, 30);
            this.loadProfile2Button.TabIndex = 62;
            this.loadProfile2Button.Text = "Load Profile 2";
            this.loadProfile2Button.UseVisualStyleBackColor = false;
            this.loadProfile2Button.Click += new System.EventHandler(this.loadProfile2Button_Click);
            // 
            // saveProfile3Button
            // 
            this.saveProfile3Button.AutoSize = true;
            this.saveProfile3Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.saveProfile3Button.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.saveProfile3Button.Location = new System.Drawing.Point(247, 39);
            this.saveProfile3Button.Name = "saveProfile3Button";
            this.saveProfile3Button.Size = new System.Drawing.Size(116, 30);
            this.saveProfile3Button.TabIndex = 65;
            this.saveProfile3Button.Text = "Save Profile 3";
            this.saveProfile3Button.UseVisualStyleBackColor = false;
            this.saveProfile3Button.Click += new System.EventHandler(this.saveProfile3Button_Click);
            // 
            // saveProfile1Button
            // 
            this.saveProfile1Button.AutoSize = true;
            this.saveProfile1Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.saveProfile1Button.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.saveProfile1Button.Location = new System.Drawing.Point(3, 39);
            this.saveProfile1Button.Name = "saveProfile1Button";
            this.saveProfile1Button.Size = new System.Drawing.Size(116, 30);
            this.saveProfile1Button.TabIndex = 65;
            this.saveProfile1Button.Text = "Save Profile 1";
            this.saveProfile1Button.UseVisualStyleBackColor = false;
            this.saveProfile1Button.Click += new System.EventHandler(this.saveProfile1Button_Click);
            // 
            // saveProfile4Button
            // 
            this.saveProfile4Button.AutoSize = true;
            this.saveProfile4Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.saveProfile4Button.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.saveProfile4Button.Location = new System.Drawing.Point(369, 39);
            this.saveProfile4Button.Name = "saveProfile4Button";
            this.saveProfile4Button.Size = new System.Drawing.Size(116, 30);
            this.saveProfile4Button.TabIndex = 65;
            this.saveProfile4Button.Text = "Save Profile 4";
            this.saveProfile4Button.UseVisualStyleBackColor = false;
            this.saveProfile4Button.Click += new System.EventHandler(this.saveProfile4Button_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(3, 124);
            this.label11.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(134, 25);
            this.label11.TabIndex = 51;
            this.label11.Text = "Live Preview";
            // 
            // OptionsVS2UserControl
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.splitContainer1);
            this.Name = "OptionsVS2UserControl";
            this.Size = new System.Drawing.Size(1024, 800);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }



        /// <summary>
        /// Ties the control to the package: it creates the preview formatter and looks up the
        /// options page. It then restores the controls in two passes with previews suppressed,
        /// formats the example once, and marks the first run as done on the page.
        /// </summary>
        public void Initialise()
        {

            fvExampleSQL = new FormatSQLFromViewHost(ppackage);
            pageL = (OptionsLicenseDialog)ppackage.GetDialogPage(typeof(OptionsLicenseDialog));
            // Read before any restore, because each CheckedChanged handler that fires while
            // restoring overwrites pageL.Profile0String with a fresh concatenation.
            string profile = pageL.Profile0String;

            // Suppresses the preview for every box the restores flip; the handlers still write
            // each changed value to the page.
            initDone = false;

            // The page's own settings first, for the positions that a profile not yet written lacks.
            restoreOptionsOnUserControl(concatCurrentOptions());
            // Only controls whose value actually changes raise their handler, so fields that
            // already match the first pass cause no further writes.
            restoreOptionsOnUserControl(profile);

            initDone = true;

            // The single preview after both passes formats with Profile0String as the handlers
            // left it.
            formatExampleWithProfile0();

            pageL.FirstRun = "First Run Done";
        }


        /// <summary>
        /// Re-runs the formatter over the fixed example with the current profile string and
        /// replaces the preview text. It does nothing while initDone is false, which holds before
        /// Initialise finishes and during a profile load; both of those paths call it once
        /// explicitly afterwards.
        /// </summary>
        private void formatExampleWithProfile0()
        {
            if (initDone)
            {
                exampleRichTextBox.Text = fvExampleSQL.formatVS(exampleSQL, pageL.Profile0String);
            }
        }



        /// <summary>
        /// Each handler in this control follows the same steps: copy the control's value onto the
        /// matching page property, rebuild Profile0String, then refresh the preview. The profile
        /// string is rebuilt only after the property is written, and the preview formats with that
        /// new string.
        /// </summary>
        private void indentANDORCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.IndentANDOR = indentANDORCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }

        private void indentSubSelectcheckBox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.IndentSubSelect = indentSubSelectcheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }


        private void linebreakAfterCommaCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LinebreakAfterComma = linebreakAfterCommaCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }

        /// <summary>
        /// Besides storing its own value, this handler enables the two comma-placement options only
        /// while a break before commas is on. Because it runs only on a change, their Enabled state
        /// also follows any value a restore sets here.
        /// </summary>
        private void linebreakBeforeCommaCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            moveCommLeftCheckBox.Enabled = linebreakBeforeCommaCheckBox.Checked;
            put1SpaceAfterCommaCheckBox.Enabled = linebreakBeforeCommaCheckBox.Checked;

            pageL.LinebreakBeforeComma = linebreakBeforeCommaCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }

        private void linebreakBeforeANDORCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LinebreakBeforeANDOR = linebreakBeforeANDORCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }

        private void linebreakAfterANDORCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LinebreakAfterANDOR = linebreakAfterANDORCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }


        /// <summary>
        /// Condition-bracket handlers: the same steps, for the line breaks before and after the
        /// opening and closing brackets of conditions.
        /// </summary>
        private void linebreakBeforeConditionBracketCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LineBreakBeforeConditionBracket = linebreakBeforeConditionBracketCheckbox.Checked;
            pageL.Profile0String = concatCurrentOptions();
            formatExampleWithProfile0();
        }

        private void linebreakAfterConditionBracketCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LineBreakAfterConditionBracket = linebreakAfterConditionBracketCheckbox.Checked;
            pageL.Profile0String = concatCurrentOptions();
            formatExampleWithProfile0();
        }

        private void linebreakBeforeCloseConditionBracketCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LineBreakBeforeCloseConditionBracket = linebreakBeforeCloseConditionBracketCheckbox.Checked;
            pageL.Profile0String = concatCurrentOptions();
            formatExampleWithProfile0();

        }

        private void linebreakAfterCloseConditionBracketCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LineBreakAfterCloseConditionBracket = linebreakAfterCloseConditionBracketCheckbox.Checked;
            pageL.Profile0String = concatCurrentOptions();
            formatExampleWithProfile0();


        }

        /// <summary>
        /// Splits a pipe-separated profile string and assigns fields at fixed 1-based positions to
        /// the controls, ignoring positions this page does not show. Each assignment that changes a
        /// value fires that control's handler, so callers clear initDone first. Example:
        /// "a|true||TRUE" splits into "a", "|", "true", "|", "", "|", "TRUE"; the separators are
        /// skipped and the fields take positions 1 to 4, the empty one included. A string too short
        /// to reach a position leaves that control as it was, and a null string makes Regex.Split
        /// throw.
        /// </summary>
        private bool restoreOptionsOnUserControl(string ioptionString)
        {

            bool returnValue = true;

            List<string> seplistWordB = new List<string>() {
                "|"
            };


            // Builds the escaped pipe inside a capturing group, so Regex.Split also returns each
            // separator as an item of its own.
            string patternB = "(" + string.Join("|", seplistWordB.Select(d => Regex.Escape(d)).ToArray()) + ")";

            string separatorct = seplistWordB.ToString();

            string[] entriesct = Regex.Split(ioptionString, patternB);

            // Counts real fields only and starts at 1, so index equals the field's place in the
            // string.
            int index = 1;

            foreach (string item in entriesct)
            {
                // Separators returned by the capturing split are skipped here without advancing
                // index.
                if (!item.ToLower().Equals("|") && returnValue)
                {

                    // Boolean fields are compared case-insensitively to "true"; any other text, an
                    // empty field included, unchecks the box.
                    if (index == 9)
                    {
                        indentANDORCheckBox.Checked = item.ToLower().ToLower().Equals("true");
                    }
                    if (index == 12)
                    {
                        linebreakBeforeCommaCheckBox.Checked = item.ToLower().Equals("true");
                    }
                    if (index == 13)
                    {
                        linebreakAfterCommaCheckBox.Checked = item.ToLower().Equals("true");
                    }
                    if (index == 14)
                    {
                        linebreakBeforeANDORCheckBox.Checked = item.ToLower().Equals("true");
                    }
                    if (index == 15)
                    {
                        linebreakAfterANDORCheckBox.Checked = item.ToLower().Equals("true");
                    }
                    if (index == 16)
                    {
                        lineBreakAfterSelectBracketCheckBox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 17)
                    {
                        linebreakAfterConditionBracketCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 26)
                    {
                        linebreakCaseCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 28)
                    {
                        indentSubSelectcheckBox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 52)
                    {
                        linebreakCaseThenCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 53)
                    {
                        linebreakCaseElseCheckbox.Checked = item.ToLower().Equals("true");
                    }
                    if (index == 55)
                    {
                        linebreakCaseWhenCheckbox.Checked = item.ToLower().Equals("true");
                    }
                    if (index == 56)
                    {
                        linebreakCaseAndOrCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 58)
                    {
                        linebreakBeforeConcatCheckBox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 59)
                    {
                        linebreakAfterConcatCheckBox.Checked = item.ToLower().Equals("true");
                    }



                    // Position 65 holds the combo box's selected index rather than its label, so
                    // "0" selects "1" column per line and "2" selects "3".
                    if (index == 65)
                    {
                        int numsel = 0;

                        // Unparsable or negative text falls back to index 0. A value above 3 has
                        // no matching item, and ComboBox rejects such an index with an
                        // ArgumentOutOfRangeException.
                        if (int.TryParse(item, out numsel))
                        {
                            if (numsel < 0) { numsel = 0; }
                        }
                        else { numsel = 0; }

                        numCommaschoiceComboBox.SelectedIndex = numsel;
                    }



                    if (index == 69)
                    {
                        indentConditionBracketCheckbox.Checked = item.ToLower().Equals("true");
                    }



                    if (index == 85)
                    {
                        caseThenIndentCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 86)
                    {
                        caseElseIndentCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 87)
                    {
                        lineBreakBeforeSelectBracketCheckBox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 88)
                    {
                        linebreakBeforeConditionBracketCheckbox.Checked = item.ToLower().Equals("true");
                    }


                    if (index == 89)
                    {
                        lineBreakBeforeCloseSelectBracketCheckBox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 90)
                    {
                        lineBreakAfterCloseSelectBracketCheckBox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 91)
                    {
                        linebreakBeforeCloseConditionBracketCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 92)
                    {
                        linebreakAfterCloseConditionBracketCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 117)
                    {
                        linebreakBeforeOpenCaseBracketCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 118)
                    {
                        linebreakAfterOpenCaseBracketCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 119)
                    {
                        linebreakBeforeCloseCaseBracketCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 120)
                    {
                        linebreakAfterCloseCaseBracketCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 121)
                    {
                        indentCaseBracketCheckbox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 122)
                    {
                        moveCommLeftCheckBox.Checked = item.ToLower().Equals("true");
                    }

                    if (index == 123)
                    {
                        put1SpaceAfterCommaCheckBox.Checked = item.ToLower().Equals("true");
                    }


                    index++;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Produces the current settings as a profile string by delegating to
        /// ConfigFile.concatOptions with the package. The same call refreshes Profile0String in the
        /// handlers and fills a slot when a profile is saved.
        /// </summary>
        private string concatCurrentOptions()
        {

            ConfigFile cFile = new ConfigFile();

            string options = cFile.concatOptions(ppackage);

            return options;

        }



        /// <summary>
        /// Loads slot 1 by restoring the controls from its string with previews suppressed, then
        /// makes that string the current profile and previews once. Profile0String is assigned
        /// after the restore because the handlers fired by the restore overwrite it with their own
        /// concatenations.
        /// </summary>
        private void loadProfile1Button_Click(object sender, EventArgs e)
        {
            initDone = false;

            restoreOptionsOnUserControl(pageL.Profile1String);
            initDone = true;
            pageL.Profile0String = pageL.Profile1String;

            formatExampleWithProfile0();
        }

        /// <summary>
        /// Same sequence as slot 1, applied to slot 2.
        /// </summary>
        private void loadProfile2Button_Click(object sender, EventArgs e)
        {
            initDone = false;

            restoreOptionsOnUserControl(pageL.Profile2String);
            initDone = true;
            pageL.Profile0String = pageL.Profile2String;

            formatExampleWithProfile0();
        }

        /// <summary>
        /// Same sequence as slot 1, applied to slot 3.
        /// </summary>
        private void loadProfile3Button_Click(object sender, EventArgs e)
        {
            initDone = false;

            restoreOptionsOnUserControl(pageL.Profile3String);
            initDone = true;
            pageL.Profile0String = pageL.Profile3String;

            formatExampleWithProfile0();
        }

        /// <summary>
        /// Same sequence as slot 1, applied to slot 4.
        /// </summary>
        private void loadProfile4Button_Click(object sender, EventArgs e)
        {
            initDone = false;

            restoreOptionsOnUserControl(pageL.Profile4String);
            initDone = true;
            pageL.Profile0String = pageL.Profile4String;

            formatExampleWithProfile0();
        }


        /// <summary>
        /// Saves into slot 1 a fresh concatenation of the current settings rather than a copy of
        /// Profile0String. Loading it later goes through restoreOptionsOnUserControl, which reads
        /// back only the positions this page maps.
        /// </summary>
        private void saveProfile1Button_Click(object sender, EventArgs e)
        {

            pageL.Profile1String = concatCurrentOptions();

        }

        private void saveProfile2Button_Click(object sender, EventArgs e)
        {
            pageL.Profile2String = concatCurrentOptions();
        }

        private void saveProfile3Button_Click(object sender, EventArgs e)
        {
            pageL.Profile3String = concatCurrentOptions();
        }

        private void saveProfile4Button_Click(object sender, EventArgs e)
        {
            pageL.Profile4String = concatCurrentOptions();
        }




        /// <summary>
        /// Concatenation-operator handlers: the "| |" options set line breaks before and after that
        /// operator, with the same steps as the others.
        /// </summary>
        private void linebreakBeforeConcatCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            pageL.LinebreakBeforeConcat = linebreakBeforeConcatCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();


        }

        private void linebreakAfterConcatCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            pageL.LinebreakAfterConcat = linebreakAfterConcatCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }


        /// <summary>
        /// Sub-select bracket handlers: line breaks around the opening and closing brackets of
        /// sub-selects.
        /// </summary>
        private void lineBreakBeforeSelectBracketCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            pageL.LineBreakBeforeSelectBracket = lineBreakBeforeSelectBracketCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }

        private void lineBreakAfterSelectBracketCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LineBreakAfterSelectBracket = lineBreakAfterSelectBracketCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }

        private void lineBreakBeforeCloseSelectBracketCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            pageL.LineBreakBeforeCloseSelectBracket = lineBreakBeforeCloseSelectBracketCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }

        private void lineBreakAfterCloseSelectBracketCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            pageL.LineBreakAfterCloseSelectBracket = lineBreakAfterCloseSelectBracketCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }

        /// <summary>
        /// The user can reach this box only while the break before commas is on, because that
        /// handler sets its Enabled state; a restore can still set its value while it is disabled.
        /// </summary>
        private void moveCommLeftCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            pageL.MoveCommLeft = moveCommLeftCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }

        private void put1SpaceAfterCommaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            pageL.Put1SpaceAfterComma = put1SpaceAfterCommaCheckBox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }

        private void indentConditionBracketCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            pageL.IndentConditionBracket = indentConditionBracketCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }

        /// <summary>
        /// CASE sub-option handlers; their boxes are enabled only while the CASE statement break is
        /// on.
        /// </summary>
        private void linebreakCaseWhenCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LinebreakCaseWhen = linebreakCaseWhenCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }

        private void linebreakCaseThenCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LinebreakCaseThen = linebreakCaseThenCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }

        private void linebreakCaseElseCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LinebreakCaseElse = linebreakCaseElseCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }

        private void linebreakCaseAndOrCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LinebreakCaseAndOr = linebreakCaseAndOrCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }

        private void linebreakBeforeOpenCaseBracketCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LinebreakBeforeOpenCaseBracket = linebreakBeforeOpenCaseBracketCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }

        private void linebreakAfterOpenCaseBracketCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LinebreakAfterOpenCaseBracket = linebreakAfterOpenCaseBracketCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }

        private void linebreakBeforeCloseCaseBracketCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LinebreakBeforeCloseCaseBracket = linebreakBeforeCloseCaseBracketCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }

        private void linebreakAfterCloseCaseBracketCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.LinebreakAfterCloseCaseBracket = linebreakAfterCloseCaseBracketCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }

        /// <summary>
        /// The page property names end in "Checkbox" here, unlike most others; they are used as
        /// they stand.
        /// </summary>
        private void indentCaseBracketCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.IndentCaseBracketCheckbox = indentCaseBracketCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }

        private void caseThenIndentCheckbox_CheckedChanged(object sender, EventArgs e)
        {

            pageL.CaseThenIndentCheckbox = caseThenIndentCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }

        private void caseElseIndentCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            pageL.CaseElseIndentCheckbox = caseElseIndentCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();


        }

        /// <summary>
        /// The master CASE switch stores its value and enables or disables every CASE sub-option.
        /// Disabling only greys the sub-options out; their Checked values and page properties stay
        /// as they were and still go into the rebuilt profile string.
        /// </summary>
        private void linebreakCaseCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            pageL.LinebreakCase = linebreakCaseCheckbox.Checked;

            linebreakCaseWhenCheckbox.Enabled = linebreakCaseCheckbox.Checked;

            linebreakCaseThenCheckbox.Enabled = linebreakCaseCheckbox.Checked;

            linebreakCaseElseCheckbox.Enabled = linebreakCaseCheckbox.Checked;

            linebreakCaseAndOrCheckbox.Enabled = linebreakCaseCheckbox.Checked;

            linebreakBeforeOpenCaseBracketCheckbox.Enabled = linebreakCaseCheckbox.Checked;
            linebreakAfterOpenCaseBracketCheckbox.Enabled = linebreakCaseCheckbox.Checked;
            linebreakBeforeCloseCaseBracketCheckbox.Enabled = linebreakCaseCheckbox.Checked;
            linebreakAfterCloseCaseBracketCheckbox.Enabled = linebreakCaseCheckbox.Checked;
            indentCaseBracketCheckbox.Enabled = linebreakCaseCheckbox.Checked;
            caseThenIndentCheckbox.Enabled = linebreakCaseCheckbox.Checked;
            caseElseIndentCheckbox.Enabled = linebreakCaseCheckbox.Checked;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();

        }

        /// <summary>
        /// Stores the zero-based index, so choosing "1" stores 0 and "4" stores 3, matching what
        /// restoreOptionsOnUserControl reads back at position 65. The event fires only when the
        /// index changes, so restoring the same index does not run this handler.
        /// </summary>
        private void numCommaschoiceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            pageL.NumberOfCommas = numCommaschoiceComboBox.SelectedIndex;

            pageL.Profile0String = concatCurrentOptions();

            formatExampleWithProfile0();
        }
    }
}
