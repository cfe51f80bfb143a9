/*
 * Converts the SQL formatter's option set to and from a single text line, with values separated by
 * '|'. concatOptions reads the current values from the options dialog and joins them in a fixed
 * field order. restoreOptions splits such a line, numbers the fields from 1 and passes each one to
 * the matching SQLForm setter through a switch on that number. checkProfile drives the loading. It
 * first calls reloadcfgFileInString, which puts the first line of a profile file into
 * CfgFileTextInString, the shared state that restoreOptions then parses, so a reload has to come
 * before each restore. A line counts as valid only while fields 1, 3, 22, 27, 33, 70, 74 and 80
 * parse as integers and field 4 starts with the marker text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;
using System.IO;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using SQLFormatter;
using LibraryLicense;

namespace SQLinFormVSIX
{
  /// <summary>
  /// Holds one loaded profile line and the base folder for profile files. One instance can check
  /// several profiles in turn, and each reload replaces CfgFileTextInString.
  /// </summary>
  class ConfigFile
  {
    /// <summary>
    /// Starts as a single space, which restoreOptions rejects because field 1 then fails to parse
    /// as an integer.
    /// </summary>
    public string CfgFileTextInString { get; set; } = " ";
    /// <summary>
    /// Folder under which checkProfile looks for profile files. It stays null with the
    /// parameterless constructor, and C# string concatenation then treats null as empty, so the
    /// paths built start with a backslash.
    /// </summary>
    private string licenseFilePath;

    private SQLinFormCommandPackage Ppackage { get; set; }  

    public ConfigFile()
    {

    }

    public ConfigFile( string p_licenseFilePath)
    {
      this.licenseFilePath = p_licenseFilePath;
    }

    /// <summary>
    /// Replaces CfgFileTextInString with only the first line of the named file and returns whether
    /// the file existed. Later lines are never read, so a whole profile must fit on one line. An
    /// empty file still returns true, with an empty line.
    /// </summary>
    private bool reloadcfgFileInString(string cfgFileName)
    {
      bool fileFound = false;
      // Cleared first so that a missing file never leaves the previous profile's text in place for
      // the next restoreOptions call.
      CfgFileTextInString = "";
      if (File.Exists(cfgFileName))
      {
        // The using block closes the reader once the line is read. Exceptions from opening or
        // reading are not caught here and reach the caller.
        using (StreamReader r = new StreamReader(cfgFileName))
        {
          // ReadLine returns null for an empty file. The fallback keeps the property non-null, so
          // Regex.Split in restoreOptions always gets a string.
          CfgFileTextInString = r.ReadLine() ?? "";
          fileFound = true;
        }
      }
      return fileFound;
    }

    /// <summary>
    /// Applies CfgFileTextInString to niceSQL field by field and returns false once a field breaks
    /// the expected syntax. Settings applied before the failing field stay applied, and nothing
    /// after it is read. The caller must load the text first, through reloadcfgFileInString or the
    /// public property.
    /// </summary>
    public bool restoreOptions(SQLForm niceSQL)
    {
      var keywords_regex = new List<String> { "|" };
      // Builds the pattern (\|) from the escaped separator. Regex.Escape is needed because a bare
      // | means alternation in a regular expression, and the parentheses make it a capturing
      // group.
      string regExpression = "(" + String.Join("|", keywords_regex.Select(d => Regex.Escape(d)).ToArray()) + ")";
      string RegexKeywordString = keywords_regex.ToString();

      // Because the pattern captures, Regex.Split keeps each separator as its own element: 'a|b'
      // gives a, |, b, and the loop skips the | elements. Empty fields survive, so 'a||b' gives a,
      // |, empty, |, b, and the empty string still takes a field number. An empty line gives one
      // empty element, which fails field 1.
      string[] cfgFileItems = Regex.Split(CfgFileTextInString, regExpression);
      // Set by field 2 and read by field 10, so field 2 must come before field 10 in the line.
      int cfgFileItemLength = 0;
      // Flag from field 20, passed together with field 21's text to setSourceSQL.
      bool changeDateFormat = false;
      // Flag from field 73, passed together with field 74's number to setAlignmentPosition.
      bool changeDateOrder = false;
      // Turns false on the first field that fails its check. From then on the loop condition skips
      // every remaining element, and this value is the method's result.
      bool cfgFileInDefaultSyntax = true;

      // Runs on each call before any field is read, whether or not the line later proves valid.
      niceSQL.setIgnoreEndDate(true);
      // Only advances for non-separator elements while the line is still valid. So i is the
      // 1-based position of the current value among the '|'-separated fields, e.g. in '0|4|1' the
      // value 4 is field 2.
      int i = 1;
      foreach (var item in cfgFileItems)
      {
        // Once cfgFileInDefaultSyntax is false, no case runs and i stops advancing, so the loop
        // just walks past the remaining elements.
        if (!item.Equals("|") & cfgFileInDefaultSyntax)
        {
          // Each case number is a fixed position in the line that concatOptions writes. Positions
          // with no case, such as 18, 19, 29, 30 and 48, fall to default but still use up a
          // number. Adding or removing a field in one method without the other shifts every later
          // position.
          switch (i)
          {
            case 1:
              {

                int liIndex = 0;
                // A value that is not an integer fails the whole line, and a negative value
                // becomes 0, which selects 'SQL'. Values 0 to 18 each select one language name.
                // Larger values pass the check but set no language.
                if (int.TryParse(item, out liIndex))
                {
                  if (liIndex < 0)
                  {
                    liIndex = 0;
                  }
                  if (liIndex == 0)
                  {
                    niceSQL.setFormatLanguage("SQL");
                  }

                  if (liIndex == 1)
                  {
                    niceSQL.setFormatLanguage("ASP StringBuilder");
                  }

                  if (liIndex == 2)
                  {
                    niceSQL.setFormatLanguage("C# StringBuilder(1)");
                  }

                  if (liIndex == 3)
                  {
                    niceSQL.setFormatLanguage("C# StringBuilder(2)");
                  }

                  if (liIndex == 4)
                  {
                    niceSQL.setFormatLanguage("Concatenated SQL");
                  }

                  if (liIndex == 5)
                  {
                    niceSQL.setFormatLanguage("Java StringBuffer(1)");
                  }

                  if (liIndex == 6)
                  {
                    niceSQL.setFormatLanguage("Java StringBuffer(2)");
                  }

                  if (liIndex == 7)
                  {
                    niceSQL.setFormatLanguage("Java String(1)");
                  }

                  if (liIndex == 8)
                  {
                    niceSQL.setFormatLanguage("Java String(2)");
                  }

                  if (liIndex == 9)
                  {
                    niceSQL.setFormatLanguage("MSSQL String");
                  }

                  if (liIndex == 10)
                  {
                    niceSQL.setFormatLanguage("Pascal String");
                  }

                  if (liIndex == 11)
                  {
                    niceSQL.setFormatLanguage("PHP String(1)");
                  }

                  if (liIndex == 12)
                  {
                    niceSQL.setFormatLanguage("PHP String(2)");
                  }

                  if (liIndex == 13)
                  {
                    niceSQL.setFormatLanguage("PowerBuilder");
                  }

                  if (liIndex == 14)
                  {
                    niceSQL.setFormatLanguage("VB String(1)");
                  }

                  if (liIndex == 15)
                  {
                    niceSQL.setFormatLanguage("VB String(2)");
                  }

                  if (liIndex == 16)
                  {
                    niceSQL.setFormatLanguage("VB String(3)");
                  }

                  if (liIndex == 17)
                  {
                    niceSQL.setFormatLanguage("VB String(4)");
                  }

                  if (liIndex == 18)
                  {
                    niceSQL.setFormatLanguage("VB StringBuilder");
                  }


                }
                else
                {
                  cfgFileInDefaultSyntax = false;
                }

                break;
              }

            case 2:
              {
                int liIndex = 0;
                // Unlike field 1, a bad value here does not fail the line; it falls back to 8. The
                // length stored is the parsed or fallback value plus one, e.g. '4' gives 5, while
                // '-2' or 'x' gives 9.
                if (int.TryParse(item, out liIndex))
                {
                  if (liIndex < 0)
                  {
                    liIndex = 8;
                  }
                  cfgFileItemLength = liIndex;
                }
                else
                {
                  liIndex = 8;
                }
                cfgFileItemLength = liIndex + 1;
                break;
              }

            case 3:
              {

                int liIndex = 0;
                // A non-integer fails the line, and negative values are raised to 0 before
                // setCase.
                if (int.TryParse(item, out liIndex))
                {
                  if (liIndex < 0)
                  {
                    liIndex = 0;
                  }
                  niceSQL.setCase(liIndex);
                }
                else
                {
                  cfgFileInDefaultSyntax = false;
                }
                break;
              }
            case 4:
              {
                // Field 4 acts as a marker. concatOptions writes 'SQLinForm 01.00' here, and any
                // text that starts with 'sqlinform' in any letter case passes. Anything else fails
                // the line, after fields 1 to 3 have already been applied.
                if (item.ToLower().ToLower().StartsWith("sqlinform"))
                {
                  //are you my configfile?
                }
                else
                {
                  cfgFileInDefaultSyntax = false;
                }

                break;
              }

            case 5:
              {
                // Flag fields compare the lowercased text with 'true'. So bool.ToString output
                // such as 'True' or 'False' round-trips, and any other text, including the single
                // space written for unused positions, reads as false. concatOptions writes a space
                // in this position.
                niceSQL.setGraphLevel(item.ToLower().Equals("true"));
                break;
              }
            case 6:
              {
                niceSQL.setSuppressSpace(item.ToLower().Equals("true"));
                break;
              }
            case 7:
              {
                // Taken as written, with no check; concatOptions puts a single quote character in
                // this field.
                niceSQL.setQuoteCharacter(item);
                break;
              }
            case 8:
              {
                niceSQL.setdoubleIndentionMasterKeyword(item.ToLower().Equals("true"));
                break;
              }
            case 9:
              {
                niceSQL.setAndOrIndention(item.ToLower().Equals("true"));
                break;
              }
            case 10:
              {
                // Pairs the length stored from field 2 with this field's flag. concatOptions
                // writes a space here, so for its lines the flag is false.
                niceSQL.setIndention(cfgFileItemLength, item.ToLower().Equals("true"));
                break;
              }
            case 11:
              {
                niceSQL.setDoubleLinebreakUNION(item.ToLower().Equals("true"));
                break;
              }
            case 12:
              {
                niceSQL.setLinebreakBeforeComma(item.ToLower().Equals("true"));
                break;
              }
            case 13:
              {
                niceSQL.setLinebreakAfterComma(item.ToLower().Equals("true"));
                break;
              }
            case 14:
              {
                niceSQL.setLinebreakBeforeAND(item.ToLower().Equals("true"));
                break;
              }
            case 15:
              {
                niceSQL.setLinebreakAfterAND(item.ToLower().Equals("true"));
                break;
              }
            case 16:
              {
                niceSQL.setLinebreakAfterSubSelectBr(item.ToLower().Equals("true"));
                break;
              }
            case 17:
              {
                niceSQL.setLinebreakAfterConditionBr(item.ToLower().Equals("true"));
                break;
              }

            case 20://Copied from other Program (SQL SELECT BUILDER") with unkown formatting
              {
                // Only stored here; field 21 uses it, so this field must come before 21.
                changeDateFormat = (item.ToLower().Equals("true")) ? true : false;
                break;
              }
            case 21://source textbox
              {
                // concatOptions writes a single space in field 21, so for its lines the source
                // text passed is ' '.
                niceSQL.setSourceSQL(changeDateFormat, item);
                break;
              }
            case 22:
              {
                int liIndex = 0;
                // Values under 30 become 90, e.g. '25' gives 90 and '120' stays 120. A non-integer
                // fails the line.
                if (int.TryParse(item, out liIndex))
                {
                  if (liIndex < 30)
                  {
                    liIndex = 90;
                  }
                  niceSQL.setPageWidth(liIndex);
                }
                else
                {
                  cfgFileInDefaultSyntax = false;
                }
                break;
              }
            case 23:
              {
                // The field text is ignored. This case and the next switch color and line numbers
                // off whatever the field holds.
                niceSQL.setColor(false);
                break;
              }
            case 24:
              {
                niceSQL.setLineNumber(false);
                break;
              }
            case 25:
              {
                niceSQL.setLinebreakKeyword(item.ToLower().Equals("true"));
                break;
              }
            case 26:
              {
                niceSQL.setLinebreakCase(item.ToLower().Equals("true"));
                break;
              }
            case 27:
              {
                int liIndex = 0;
                // Only negative values are replaced, with 80; 0 passes through unchanged. A
                // non-integer fails the line.
                if (int.TryParse(item, out liIndex))
                {
                  if (liIndex < 0)
                  {
                    liIndex = 80;
                  }
                  niceSQL.setSmallSQLWidth(liIndex);
                }
                else
                {
                  cfgFileInDefaultSyntax = false;
                }
                break;
              }
            case 28:
              {
                niceSQL.setIndentionSelectBracket(item.ToLower().Equals("true"));
                break;
              }
            case 31:
              {
                niceSQL.setAlignmentEqual(item.ToLower().Equals("true"));
                break;
              }
            case 32:
              {
                niceSQL.setAlignmentOperator(item.ToLower().Equals("true"));
                break;
              }
            case 33:
              {
                int liIndex = 0;
                // A non-integer fails the line, and negative values become 0.
                if (int.TryParse(item, out liIndex))
                {
                  if (liIndex < 0)
                  {
                    liIndex = 0;
                  }
                  niceSQL.setSourceSQLLanguage(liIndex);
                }
                else
                {
                  cfgFileInDefaultSyntax = false;
                }
                break;
              }
            case 34:
              {
                niceSQL.setAlignmentKeyword(item.ToLower().Equals("true"));
                break;
              }
            case 35:
              {
                niceSQL.setSuppressComment(item.ToLower().Equals("true"));
                break;
              }
            case 36:
              {
                // Fields 36 to 39 and 67 each hold one comparison of SpaceBracketChoice from
                // concatOptions, for the values 0, 4, 2, 1 and 3 in that order. So at most one of
                // them is true, and only that one calls setBracketSpaces. If several were true,
                // the one read last wins; if none is true, no bracket setting is made.
                if (item.ToLower().Equals("true"))
                {
                  niceSQL.setBracketSpaces("unchangedSpaceInsideBracket");
                }
                break;
              }
            case 37:
              {
                if (item.ToLower().Equals("true"))
                {
                  niceSQL.setBracketSpaces("oneSpaceAroundBracket");
                }
                break;
              }
            case 38:
              {
                if (item.ToLower().Equals("true"))
                {
                  niceSQL.setBracketSpaces("oneSpaceInsideBracket");
                }
                break;
              }
            case 39:
              {
                if (item.ToLower().Equals("true"))
                {
                  niceSQL.setBracketSpaces("noSpacesAroundBracket");
                }
                break;
              }

            case 40:
              {
                if (item.ToLower().Equals("true"))
                {
                  // Fields 40 to 44 follow the same pattern for SpaceCommaChoice values 0, 1, 3, 2
                  // and 4, with only a true field calling setCommaSpaces.
                  niceSQL.setCommaSpaces("unchangedSpaceComma");
                }
                break;
              }
            case 41:
              {
                if (item.ToLower().Equals("true"))
                {
                  niceSQL.setCommaSpaces("noSpacesAroundComma");
                }
                break;
              }
            case 42:
              {
                if (item.ToLower().Equals("true"))
                {
                  niceSQL.setCommaSpaces("oneSpaceAfterComma");
                }
                break;
              }
            case 43:
              {
                if (item.ToLower().Equals("true"))
                {
                  niceSQL.setCommaSpaces("oneSpaceBeforeComma");
                }
                break;
              }
            case 44:
              {
                if (item.ToLower().Equals("true"))
                {
                  niceSQL.setCommaSpaces("oneSpaceAroundComma");
                }
                break;
              }
            case 45:
              {
                if (item.ToLower().Equals("true"))
                {
                  // Fields 45 to 47 do the same for SpaceOperatorChoice values 0, 1 and 2 through
                  // setEqualSpaces.
                  niceSQL.setEqualSpaces("unchangedSpaceEqual");
                }
                break;
              }
            case 46:
              {
                if (item.ToLower().Equals("true"))
                {
                  niceSQL.setEqualSpaces("noSpacesAroundEqual");
                }
                break;
              }
            case 47:
              {
                if (item.ToLower().Equals("true"))
                {
                  niceSQL.setEqualSpaces("oneSpaceAroundEqual");
                }
                break;
              }
            case 49:
              {
                niceSQL.setAlignmentAs(item.ToLower().Equals("true"));
                break;
              }
            case 50:
              {
                niceSQL.setAlignmentComment(item.ToLower().Equals("true"));
                break;
              }
            case 51:
              {
                niceSQL.setAlignmentDeclaration(item.ToLower().Equals("true"));
                break;
              }
            case 52:
              {
                niceSQL.setLinebreakCaseThen(item.ToLower().Equals("true"));
                break;
              }
            case 53:
              {
                niceSQL.setLinebreakCaseElse(item.ToLower().Equals("true"));
                break;
              }
            case 54:
              {
                string variableName = "";
                // Empty or single-space text, as in an unfilled dialog value, falls back to the
                // name 'SQL'. The ToLower calls have no effect on these two comparisons.
                if (item.ToLower().Equals("") || (item.ToLower().Equals(" ")))
                {
                  variableName = "SQL";
                }
                else
                {
                  variableName = item;
                }
                niceSQL.setVariableName(variableName);
                break;
              }
            case 55:
              {
                niceSQL.setLinebreakCaseWhen(item.ToLower().Equals("true"));
                break;
              }
            case 56:
              {
                niceSQL.setLinebreakCaseAndOr(item.ToLower().Equals("true"));
                break;
              }
            case 57:
              {
                niceSQL.setReplaceComment(item.ToLower().Equals("true"));
                break;
              }
            case 58:
              {
                niceSQL.setLinebreakBeforeConcat(item.ToLower().Equals("true"));
                break;
              }
            case 59:
              {
                niceSQL.setLinebreakAfterConcat(item.ToLower().Equals("true"));
                break;
              }
            case 60:
              {
                niceSQL.setAlignmentConcat(item.ToLower().Equals("true"));
                break;
              }

            case 61:
              {
                niceSQL.setSuppressLinebreak(item.ToLower().Equals("true"));
                break;
              }
            case 62:
              {
                // concatOptions writes its LinebreakBeforeON option into this position, and it is
                // applied through setLinebreakJoin.
                niceSQL.setLinebreakJoin(item.ToLower().Equals("true"));
                break;
              }
            case 65:
              {
                int liIndex = 0;
                // The count stored is the parsed value plus one, e.g. '0' gives 1 and '2' gives 3.
                // Negative values become 1 first, so '-3' gives 2. A non-integer gives 1 without
                // failing the line.
                if (int.TryParse(item, out liIndex))
                {
                  if (liIndex < 0)
                  {
                    liIndex = 1;
                  }
                  niceSQL.setNumCommas(liIndex + 1);
                }
                else
                {
                  niceSQL.setNumCommas(1);

                }
                break;
              }
            case 66:
              {
                niceSQL.setAlignmentComma(item.ToLower().Equals("true"));
                break;
              }
            case 67:
              {
                if (item.ToLower().Equals("true"))
                {
                  niceSQL.setBracketSpaces("oneSpaceOutsideBracket");
                }
                break;
              }
            case 68:
              {
                niceSQL.setIndentJoin(item.ToLower().Equals("true"));
                break;
              }
            case 69:
              {
                niceSQL.setIndentionConditionBracket(item.ToLower().Equals("true"));
                break;
              }
            case 70:
              {
                // concatOptions writes 0 here. Negative values are raised to 0, and a non-integer
                // fails the line.
                int liIndex = 0;
                if (int.TryParse(item, out liIndex))
                {
                  if (liIndex < 0)
                  {
                    liIndex = 0;
                  }
                  niceSQL.setInitialIndentation(liIndex);
                }
                else
                {
                  cfgFileInDefaultSyntax = false;
                }
                break;
              }
            case 71:
              {
                niceSQL.setUseEscapeCharacter(item.ToLower().Equals("true"));
                break;
              }
            case 72:
              {
                niceSQL.setKeepEmptyLines(item.ToLower().Equals("true"));
                break;
              }
            case 73:
              {
                // Only stored; field 74 uses it, so field 73 must come first.
                changeDateOrder = (item.ToLower().Equals("true")) ? true : false;
                break;
              }
            case 74:
              {
                int liIndex = 0;
                // Positions under 20 are raised to 20, e.g. '12' gives 20 and '35' stays 35. A
                // non-integer fails the line.
                if (int.TryParse(item, out liIndex))
                {
                  if (liIndex < 20)
                  {
                    liIndex = 20;
                  }
                  niceSQL.setAlignmentPosition(changeDateOrder, liIndex);
                }
                else
                {
                  cfgFileInDefaultSyntax = false;
                }
                break;
              }
            case 75:
              {
                // As in fields 23 and 24, the text is ignored and the setting is switched off.
                // Field 78 does the same for the pseudo-code setting.
                niceSQL.setShowTables(false);
                break;
              }
            case 76:
              {
                niceSQL.setLinebreakBeforeLineComment(item.ToLower().Equals("true"));
                break;
              }
            case 77:
              {
                niceSQL.setLinebreakBeforeBlockComment(item.ToLower().Equals("true"));
                break;
              }
            case 78:
              {
                niceSQL.setShowPseudoCode(false);
                break;
              }
            case 79:
              {
                niceSQL.setSpacesPerLevelDynamic(item.ToLower().Equals("true"));
                break;
              }
            case 80:
              {
                int liIndex = 0;
                // concatOptions writes 1 here. Negative values become 1 and a non-integer fails
                // the line. Unlike fields 65 and 149, nothing is added to the number.
                if (int.TryParse(item, out liIndex))
                {
                  if (liIndex < 0)
                  {
                    liIndex = 1;
                  }
                  niceSQL.setNumCommasInList(liIndex);
                }
                else
                {
                  cfgFileInDefaultSyntax = false;
                }
                break;
              }
            case 81:
              {
                niceSQL.setReplaceHostVariable(item.ToLower().Equals("true"));
                break;
              }
            case 82:
              {
                niceSQL.setRemoveBrackets(item.ToLower().Equals("true"));
                break;
              }
            case 83:
              {
                niceSQL.setOneLineSQL(item.ToLower().Equals("true"));
                break;
              }
            case 84:
              {
                niceSQL.setAutomaticIndentation(item.ToLower().Equals("true"));
                break;
              }
            case 85:
              {
                niceSQL.setCASETHENIndention(item.ToLower().Equals("true"));
                break;
              }
            case 86:
              {
                niceSQL.setCASEELSEIndention(item.ToLower().Equals("true"));
                break;
              }
            case 87:
              {
                niceSQL.setLineBreakBeforeSelectBracket(item.ToLower().Equals("true"));
                break;
              }
            case 88:
              {
                niceSQL.setLineBreakBeforeConditionBracket(item.ToLower().Equals("true"));
                break;
              }
            case 89:
              {
                niceSQL.setLineBreakBeforeCloseSelectBracket(item.ToLower().Equals("true"));
                break;
              }
            case 90:
              {
                niceSQL.setLineBreakAfterCloseSelectBracket(item.ToLower().Equals("true"));
                break;
              }
            case 91:
              {
                niceSQL.setLineBreakBeforeCloseConditionBracket(item.ToLower().Equals("true"));
                break;
              }
            case 92:
              {
                niceSQL.setLineBreakAfterCloseConditionBracket(item.ToLower().Equals("true"));
                break;
              }
            case 93:
              {
                niceSQL.setSPlinebreakBeforeConditionBracket(item.ToLower().Equals("true"));
                break;
              }
            case 94:
              {
                niceSQL.setSPlinebreakAfterConditionBracket(item.ToLower().Equals("true"));
                break;
              }
            case 95:
              {
                niceSQL.setSPlinebreakBeforeAND(item.ToLower().Equals("true"));
                break;
              }
            case 96:
              {
                niceSQL.setSPlinebreakAfterAND(item.ToLower().Equals("true"));
                break;
              }
            case 97:
              {
                niceSQL.setSPindentConditionBracket(item.ToLower().Equals("true"));
                break;
              }
            case 98:
              {
                niceSQL.setSPlinebreakBeforeCloseConditionBracket(item.ToLower().Equals("true"));
                break;
              }
            case 99:
              {
                niceSQL.setSPlinebreakAfterCloseConditionBracket(item.ToLower().Equals("true"));
                break;
              }
            case 100:
              {
                niceSQL.setSPlinebreakBeforeParmBracket(item.ToLower().Equals("true"));
                break;
              }
            case 101:
              {
                niceSQL.setSPlinebreakAfterParmBracket(item.ToLower().Equals("true"));
                break;
              }
            case 102:
              {
                niceSQL.setSPindentParmBracket(item.ToLower().Equals("true"));
                break;
              }
            case 103:
              {
                niceSQL.setSPlinebreakBeforeCloseParmBracket(item.ToLower().Equals("true"));
                break;
              }
            case 104:
              {
                niceSQL.setSPlinebreakAfterCloseParmBracket(item.ToLower().Equals("true"));
                break;
              }
            case 105:
              {
                niceSQL.setnoFormatWanted(item.ToLower().Equals("true"));
                break;
              }

            case 106:
              {
                // The start and end markers are passed as written. Because the line is split on
                // '|', a marker that contains that character would spill into the next field and
                // shift every later position.
                niceSQL.setnoFormatStart(item);
                break;
              }
            case 107:
              {
                niceSQL.setnoFormatEnd(item);
                break;
              }
            case 108:
              {
                niceSQL.setLinebreakBeforeOpenInsertBracket(item.ToLower().Equals("true"));
                break;
              }
            case 109:
              {
                niceSQL.setLinebreakAfterOpenInsertBracket(item.ToLower().Equals("true"));
                break;
              }
            case 110:
              {
                niceSQL.setLinebreakBeforeCloseInsertBracket(item.ToLower().Equals("true"));
                break;
              }
            case 111:
              {
                niceSQL.setLinebreakAfterCloseInsertBracket(item.ToLower().Equals("true"));
                break;
              }
            case 112:
              {
                niceSQL.setIndentInsertBracket(item.ToLower().Equals("true"));
                break;
              }
            case 113:
              {
                // Fields 113 and 114 are passed as raw text. concatOptions writes a single space
                // in positions 113 to 115, so field 115 reads as false.
                niceSQL.setLowerUpperCaseKeywords(item);
                break;
              }
            case 114:
              {
                niceSQL.setVariableTypes(item);
                break;
              }
            case 115:
              {
                niceSQL.setLeftAlignParaComment(item.ToLower().Equals("true"));
                break;
              }
            case 116:
              {
                niceSQL.setIndentParaComment(item.ToLower().Equals("true"));
                break;
              }
            case 117:
              {
                niceSQL.setlinebreakBeforeOpenCaseBracket(item.ToLower().Equals("true"));
                break;
              }
            case 118:
              {
                niceSQL.setlinebreakAfterOpenCaseBracket(item.ToLower().Equals("true"));
                break;
              }
            case 119:
              {
                niceSQL.setlinebreakBeforeCloseCaseBracket(item.ToLower().Equals("true"));
                break;
              }
            case 120:
              {
                niceSQL.setlinebreakAfterCloseCaseBracket(item.ToLower().Equals("true"));
                break;
              }
            case 121:
              {
                niceSQL.setindentCaseBracket(item.ToLower().Equals("true"));
                break;
              }
            case 122:
              {
                niceSQL.setMoveCommaLeft(item.ToLower().Equals("true"));
                break;
              }
            case 123:
              {
                niceSQL.setPut1SpaceAfterComma(item.ToLower().Equals("true"));
                break;
              }
            case 131:
              {
                // Field 131 follows seven unused positions, 124 to 130, in the line that
                // concatOptions builds.
                niceSQL.setIndentJoinOn(item.ToLower().Equals("true"));
                break;
              }
            case 135:
              {
                niceSQL.setStackListGROUPBY(item.ToLower().Equals("true"));
                break;
              }
            case 136:
              {
                niceSQL.setStackListORDERBY(item.ToLower().Equals("true"));
                break;
              }
            case 137:
              {
                // concatOptions writes spaces in positions 137 to 141, so these five settings read
                // false for lines it builds.
                niceSQL.setAlignmentAssociationOperator(item.ToLower().Equals("true"));
                break;
              }
            case 138:
              {
                niceSQL.setSPlinebreakBeforeHeader(item.ToLower().Equals("true"));
                break;
              }
            case 139:
              {
                niceSQL.setAlignmentEqualOperator(item.ToLower().Equals("true"));
                break;
              }
            case 140:
              {
                niceSQL.setAlignmentAssignmentOperator(item.ToLower().Equals("true"));
                break;
              }

            case 141:
              {
                niceSQL.setReplaceSingleQuote(item.ToLower().Equals("true"));
                break;
              }
            case 142:
              {
                niceSQL.setLinebreakAfterWHERE(item.ToLower().Equals("true"));
                break;
              }
            case 143:
              {
                niceSQL.setLinebreakAfterFROM(item.ToLower().Equals("true"));
                break;
              }
            case 144:
              {
                niceSQL.setLinebreakAfterORDERBY(item.ToLower().Equals("true"));
                break;
              }
            case 145:
              {
                niceSQL.setLinebreakAfterGROUPBY(item.ToLower().Equals("true"));
                break;
              }
            case 146:
              {
                niceSQL.setLinebreakAfterJOIN(item.ToLower().Equals("true"));
                break;
              }
            case 147:
              {
                niceSQL.setLinebreakAfterON(item.ToLower().Equals("true"));
                break;
              }
            case 148:
              {
                niceSQL.setLinebreakAfterSELECT(item.ToLower().Equals("true"));
                break;
              }
            case 149:
              {
                int liIndex = 0;
                // As with field 65, one is added, but negative values become 0 first. So '-3'
                // gives 1, '0' gives 1 and '4' gives 5. A non-integer gives 1 without failing the
                // line.
                if (int.TryParse(item, out liIndex))
                {
                  if (liIndex < 0)
                  {
                    liIndex = 0;
                  }
                  niceSQL.setNumCommasINSERT(liIndex + 1);
                }
                else
                {
                  niceSQL.setNumCommasINSERT(1);

                }
                break;
              }
            case 150:
              {
                niceSQL.setLinebreakAfterUPDATE(item.ToLower().Equals("true"));
                break;
              }
            case 151:
              {
                niceSQL.setLinebreakAfterDELETE(item.ToLower().Equals("true"));
                break;
              }
            case 152:
              {
                niceSQL.setLinebreakBeforeSemikolon(item.ToLower().Equals("true"));
                break;
              }

            case 153:
              {
                niceSQL.setLinebreakAfterHAVING(item.ToLower().Equals("true"));
                break;
              }
            // Unused positions and any field past 153 land here and are skipped, but they still
            // advance i.
            default: break;
          }
          i++;
        }
      };
      // A short line is accepted as long as every field it contains passes. For example, the line
      // '0' on its own returns true after setting the language to 'SQL'.
      return cfgFileInDefaultSyntax;
    }
  

    /// <summary>
    /// Tries the numbered profile file under the sqlinform_userdata subfolder first. Only if that
    /// file exists but its line is invalid does it try the file of the same number directly under
    /// licenseFilePath. Settings go into a local SQLForm that is dropped on return, so the result
    /// only reports whether the profile parses. CfgFileTextInString keeps the last line read.
    /// </summary>
    public bool checkProfile(int profileNumber)
    {
      bool categoryFileOK = false;
      // A new SQLForm on each call, so settings applied while checking one profile never carry
      // into the next call.
      SQLForm niceSQL = new SQLForm();
        // For profileNumber 3 the path is licenseFilePath followed by
        // \sqlinform_userdata\sqlinform3.cfg. If this file is missing, no fallback is tried and
        // the method returns false.
        categoryFileOK = reloadcfgFileInString(this.licenseFilePath + @"\sqlinform_userdata\sqlinform" + profileNumber + ".cfg");
        if (categoryFileOK)
        {
          // This false means the line broke the expected syntax, not that the file was missing.
          categoryFileOK = restoreOptions(niceSQL);
          if (!categoryFileOK)
          {
            // The existence result is not checked. If this file is missing, the text is empty and
            // the restore below returns false. The same niceSQL is reused, so it still carries the
            // settings applied before the first line failed.
            reloadcfgFileInString(this.licenseFilePath + @"\sqlinform" + profileNumber + ".cfg");
            categoryFileOK = restoreOptions(niceSQL);
          }
        }
     // True as soon as one loaded line passes restoreOptions. False when the userdata file is
     // missing or when every line tried fails.
     return categoryFileOK;
    }

    /// <summary>
    /// Turns the dialog's current options into the one-line format that restoreOptions reads, with
    /// '|' before every value except the first. It only returns the string; writing it anywhere is
    /// up to the caller. Each append's position must match a case number in restoreOptions, so
    /// adding or removing a line here shifts every later field.
    /// </summary>
    internal string concatOptions(SQLinFormCommandPackage ppackage)
    {
      // GetDialogPage returns the package's instance of this options page, so the values read are
      // the ones currently held by the options dialog.
      OptionsLicenseDialog myOptionPage = (SQLinFormVSIX.OptionsLicenseDialog)ppackage.GetDialogPage(typeof(SQLinFormVSIX.OptionsLicenseDialog));
      string SpaceOptions = "";
      // Field 1 is the output format, which restoreOptions needs as an integer to keep the line
      // valid.
      SpaceOptions = myOptionPage.OutputSQL.ToString();
      // Field 2 is the indent width. restoreOptions stores it plus one and falls back to 9 when it
      // is not an integer.
      SpaceOptions += "|" + myOptionPage.NumberOfSpaces;
      SpaceOptions += "|" + myOptionPage.UpperLowerCase;
      // Field 4 is the marker that restoreOptions requires to start with 'sqlinform'.
      SpaceOptions += "|SQLinForm 01.00";
      // A single space fills each position the dialog has no option for. restoreOptions reads it
      // as false for flags and as ' ' for text.
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.SuppressSpaces.ToString();
      // Field 7 is the quote character, passed back to setQuoteCharacter as written.
      SpaceOptions += "|'";
      SpaceOptions += "|" + myOptionPage.DoubleIndentionCheckbox.ToString();
      SpaceOptions += "|" + myOptionPage.IndentANDOR.ToString();
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.LinebreakBeforeComma.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterComma.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakBeforeANDOR.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterANDOR.ToString();
      SpaceOptions += "|" + myOptionPage.LineBreakAfterSelectBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LineBreakAfterConditionBracket.ToString();
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      // Field 20 is the flag that restoreOptions pairs with the text of field 21.
      SpaceOptions += "|" + myOptionPage.CopiedFromProgram.ToString();
      SpaceOptions += "| ";
      // Field 22 must hold an integer for the line to stay valid, and on reading, values under 30
      // become 90.
      SpaceOptions += "|" + myOptionPage.MaxLineLength;
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.LinebreakCase.ToString();
      // Field 27 must hold an integer for the line to stay valid, and on reading, negative values
      // become 80.
      SpaceOptions += "|" + myOptionPage.SmallSQLText;
      SpaceOptions += "|" + myOptionPage.IndentSubSelect.ToString();
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.AlignEqual.ToString();
      SpaceOptions += "|" + myOptionPage.AlignOperators.ToString();
      // Field 33 must also read back as an integer, or the rest of the line is ignored.
      SpaceOptions += "|" + myOptionPage.InputSQL;
      SpaceOptions += "|" + myOptionPage.JustifyRightKeyword.ToString();
      SpaceOptions += "|" + myOptionPage.DeleteComments.ToString();
      // Fields 36 to 39 split the single SpaceBracketChoice into separate True/False flags for the
      // values 0, 4, 2 and 1, and value 3 goes in field 67. For example, choice 2 writes False,
      // False, True, False here.
      SpaceOptions += "|" + (myOptionPage.SpaceBracketChoice == 0).ToString();
      SpaceOptions += "|" + (myOptionPage.SpaceBracketChoice == 4).ToString();
      SpaceOptions += "|" + (myOptionPage.SpaceBracketChoice == 2).ToString();
      SpaceOptions += "|" + (myOptionPage.SpaceBracketChoice == 1).ToString();
      // Fields 40 to 44 do the same for SpaceCommaChoice, in the order 0, 1, 3, 2, 4.
      SpaceOptions += "|" + (myOptionPage.SpaceCommaChoice == 0).ToString();
      SpaceOptions += "|" + (myOptionPage.SpaceCommaChoice == 1).ToString();
      SpaceOptions += "|" + (myOptionPage.SpaceCommaChoice == 3).ToString();
      SpaceOptions += "|" + (myOptionPage.SpaceCommaChoice == 2).ToString();
      SpaceOptions += "|" + (myOptionPage.SpaceCommaChoice == 4).ToString();
      // Fields 45 to 47 do the same for SpaceOperatorChoice values 0, 1 and 2.
      SpaceOptions += "|" + (myOptionPage.SpaceOperatorChoice == 0).ToString();
      SpaceOptions += "|" + (myOptionPage.SpaceOperatorChoice == 1).ToString();
      SpaceOptions += "|" + (myOptionPage.SpaceOperatorChoice == 2).ToString();
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.AlignAlias.ToString();
      SpaceOptions += "|" + myOptionPage.AlignLineComments.ToString();
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.LinebreakCaseThen.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakCaseElse.ToString();
      // Field 54; empty or single-space text is read back as 'SQL'.
      SpaceOptions += "|" + myOptionPage.VariableName;
      SpaceOptions += "|" + myOptionPage.LinebreakCaseWhen.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakCaseAndOr.ToString();
      SpaceOptions += "|" + myOptionPage.ReplaceComment.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakBeforeConcat.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterConcat.ToString();
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      // Field 62 is read back through setLinebreakJoin.
      SpaceOptions += "|" + myOptionPage.LinebreakBeforeON.ToString();
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      // Field 65; restoreOptions adds one to the number it reads.
      SpaceOptions += "|" + myOptionPage.NumberOfCommas;
      SpaceOptions += "|" + myOptionPage.AlignCommas.ToString();
      // Field 67 is the bracket-choice flag for value 3, kept apart from fields 36 to 39.
      SpaceOptions += "|" + (myOptionPage.SpaceBracketChoice == 3).ToString();
      SpaceOptions += "|" + myOptionPage.IndentJOIN.ToString();
      SpaceOptions += "|" + myOptionPage.IndentConditionBracket.ToString();
      // Field 70, the initial indentation, is written as 0.
      SpaceOptions += "|" + 0.ToString();
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.KeepEmptyLines.ToString();
      // Fields 73 and 74 are a flag and a position, and the position is raised to at least 20 on
      // reading.
      SpaceOptions += "|" + myOptionPage.alignmentAsPosition.ToString();
      SpaceOptions += "|" + myOptionPage.alignmentAsPositionNumber;
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.LinebreakBeforeLineComment.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakBlockComments.ToString();
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.IndentionFlexible.ToString();
      // Field 80 is written as 1, which restoreOptions passes on unchanged.
      SpaceOptions += "|1";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.CaseThenIndentCheckbox.ToString();
      SpaceOptions += "|" + myOptionPage.CaseElseIndentCheckbox.ToString();
      SpaceOptions += "|" + myOptionPage.LineBreakBeforeSelectBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LineBreakBeforeConditionBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LineBreakBeforeCloseSelectBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LineBreakAfterCloseSelectBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LineBreakBeforeCloseConditionBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LineBreakAfterCloseConditionBracket.ToString();
      SpaceOptions += "|" + myOptionPage.SPlinebreakBeforeConditionBracket.ToString();
      SpaceOptions += "|" + myOptionPage.SPlinebreakAfterConditionBracket.ToString();
      SpaceOptions += "|" + myOptionPage.SPlinebreakBeforeAND.ToString();
      SpaceOptions += "|" + myOptionPage.SPlinebreakAfterAND.ToString();
      SpaceOptions += "|" + myOptionPage.SPindentConditionBracket.ToString();
      SpaceOptions += "|" + myOptionPage.SPlinebreakBeforeCloseConditionBracket.ToString();
      SpaceOptions += "|" + myOptionPage.SPlinebreakAfterCloseConditionBracket.ToString();
      SpaceOptions += "|" + myOptionPage.SPlinebreakBeforeParmBracket.ToString();
      SpaceOptions += "|" + myOptionPage.SPlinebreakAfterParmBracket.ToString();
      SpaceOptions += "|" + myOptionPage.SPindentParmBracket.ToString();
      SpaceOptions += "|" + myOptionPage.SPlinebreakBeforeCloseParmBracket.ToString();
      SpaceOptions += "|" + myOptionPage.SPlinebreakAfterCloseParmBracket.ToString();
      SpaceOptions += "|" + myOptionPage.NoFormatBetween.ToString();
      // Fields 106 and 107 are free text and are read back as written.
      SpaceOptions += "|" + myOptionPage.NoFormatStartText;
      SpaceOptions += "|" + myOptionPage.NoFormatEndText;
      SpaceOptions += "|" + myOptionPage.LinebreakBeforeOpenInsertBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterOpenInsertBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakBeforeCloseInsertBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterCloseInsertBracket.ToString();
      SpaceOptions += "|" + myOptionPage.IndentInsertBracket.ToString();
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.IndentParaComment.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakBeforeOpenCaseBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterOpenCaseBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakBeforeCloseCaseBracket.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterCloseCaseBracket.ToString();
      SpaceOptions += "|" + myOptionPage.IndentCaseBracketCheckbox.ToString();
      SpaceOptions += "|" + myOptionPage.MoveCommLeft.ToString();
      SpaceOptions += "|" + myOptionPage.Put1SpaceAfterComma.ToString();
      // Positions 124 to 130 are unused and fall to the default case on reading.
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.IndentJOIN_ON.ToString();
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.StackGROUPBY.ToString();
      SpaceOptions += "|" + myOptionPage.StackORDERBY.ToString();
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "| ";
      SpaceOptions += "|" + myOptionPage.LinebreakAfterWHERE.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterFrom.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterORDERBY.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterGROUPBY.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterJOIN.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterON.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterSelect.ToString();
      // Field 149; restoreOptions adds one to this count.
      SpaceOptions += "|" + myOptionPage.NumCommasINSERT;
      SpaceOptions += "|" + myOptionPage.LinebreakAfterUPDATE.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakAfterDELETE.ToString();
      SpaceOptions += "|" + myOptionPage.LinebreakBeforeSemikolon.ToString();
      // Field 153 is the last position that restoreOptions reads.
      SpaceOptions += "|" + myOptionPage.LinebreakAfterHAVING.ToString();
      return SpaceOptions;
    } 
  }
}
