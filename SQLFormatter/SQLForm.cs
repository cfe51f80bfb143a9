/*
 * Formats SQL text that may arrive wrapped in string-building code of one of nineteen languages,
 * and can wrap the result back into such code. formatSQL runs the steps in order: Unwrap pulls the
 * SQL out of code in the sourceSQLLanguage form, the lines are split, no-format regions are copied
 * verbatim, and every other run of lines goes through FormatChunk to a Layout built on this
 * instance. Trailing blank lines are then dropped, and Wrap writes the lines as code of
 * formatLanguage before the text is stored for getFormattedSQLinstring. The setters only store
 * values, a few of them clamped or looked up. Languages, LanguageLines and EscapeStyles are
 * parallel tables read with the same language number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SQLFormatter
{
    /// <summary>
    /// Formats SQL text. The setters take the settings of a profile; a new instance holds the
    /// defaults of the option pages. formatSQL formats and keeps the result, which
    /// getFormattedSQLinstring returns.
    /// </summary>
    public class SQLForm
    {
        /// <summary>
        /// The output and input languages, indexed as the profile stores them.
        /// </summary>
        private static readonly string[] Languages =
        {
            "SQL", "ASP StringBuilder", "C# StringBuilder(1)", "C# StringBuilder(2)", "Concatenated SQL",
            "Java StringBuffer(1)", "Java StringBuffer(2)", "Java String(1)", "Java String(2)", "MSSQL String",
            "Pascal String", "PHP String(1)", "PHP String(2)", "PowerBuilder", "VB String(1)", "VB String(2)",
            "VB String(3)", "VB String(4)", "VB StringBuilder"
        };

        /// <summary>
        /// For each language: the first line and every other line, with {0} the variable and {1}
        /// the quoted SQL line.
        /// </summary>
        private static readonly string[][] LanguageLines =
        {
            new[] { "{1}", "{1}" },
            new[] { "{0}.Append({1})", "{0}.Append({1})" },
            new[] { "{0}.Append({1});", "{0}.Append({1});" },
            new[] { "{0}.AppendLine({1});", "{0}.AppendLine({1});" },
            new[] { "{1}", "+ {1}" },
            new[] { "{0}.append({1});", "{0}.append({1});" },
            new[] { "{0}.append({1});", "{0}.append({1});" },
            new[] { "String {0} = {1}", "+ {1}" },
            new[] { "String {0} = {1};", "{0} = {0} + {1};" },
            new[] { "SET @{0} = {1}", "SET @{0} = @{0} + {1}" },
            new[] { "{0} := {1};", "{0} := {0} + {1};" },
            new[] { "${0} = {1}", ". {1}" },
            new[] { "${0} = {1};", "${0} .= {1};" },
            new[] { "{0} = {1}", "{0} = {0} + {1}" },
            new[] { "{0} = {1} & _", "{1} & _" },
            new[] { "{0} = {1}", "{0} = {0} & {1}" },
            new[] { "{0} = {1} & vbCrLf", "{0} = {0} & {1} & vbCrLf" },
            new[] { "{0} = {0} & {1}", "{0} = {0} & {1}" },
            new[] { "{0}.Append({1})", "{0}.Append({1})" }
        };

        /// <summary>
        /// The fixed keyword set that Keywords() starts from and extends with the profile's word
        /// lists; because both go into a HashSet there, a word in both places appears once.
        /// </summary>
        private static readonly string[] BaseKeywords =
        {
            "SELECT", "DISTINCT", "TOP", "INTO", "FROM", "WHERE", "GROUP", "ORDER", "BY", "HAVING", "UNION", "ALL",
            "INTERSECT", "EXCEPT", "MINUS", "INSERT", "VALUES", "UPDATE", "SET", "DELETE", "JOIN", "INNER", "LEFT",
            "RIGHT", "FULL", "OUTER", "CROSS", "NATURAL", "ON", "AND", "OR", "NOT", "IN", "IS", "NULL", "LIKE",
            "BETWEEN", "EXISTS", "AS", "ASC", "DESC", "CASE", "WHEN", "THEN", "ELSE", "END", "CREATE", "ALTER",
            "PROCEDURE", "PROC", "FUNCTION", "EXEC", "EXECUTE", "CALL", "BEGIN", "IF", "WHILE", "DECLARE", "RETURN",
            "WITH"
        };

        /// <summary>
        /// Result of the latest formatSQL call, joined with Environment.NewLine; it stays empty
        /// until the first call and each later call replaces it rather than appending.
        /// </summary>
        private string formattedSQL = "";

        /// <summary>
        /// Defaults for a new instance, each overwritten by its setter below; the fields are
        /// internal, so code in the same assembly, such as the Layout that FormatChunk builds from
        /// this instance, can reach them.
        /// </summary>
        internal int caseMode = 0;
        internal int indentWidth = 5;
        internal bool indentTabs = false;
        internal bool suppressSpace = true;
        internal string quoteCharacter = "'";
        internal bool doubleIndentionMasterKeyword = false;
        internal bool andOrIndention = false;
        internal bool doubleLinebreakUNION = false;
        internal bool linebreakBeforeComma = false;
        internal bool linebreakAfterComma = true;
        internal bool linebreakBeforeAND = true;
        internal bool linebreakAfterAND = false;
        internal bool linebreakAfterSubSelectBr = false;
        internal bool linebreakAfterConditionBr = false;
        /// <summary>
        /// When true, FormatChunk keeps no empty line at the edges of a chunk, whatever
        /// keepEmptyLines says.
        /// </summary>
        internal bool copiedFromProgram = false;
        internal int pageWidth = 9999;
        internal bool linebreakCase = true;
        internal int smallSQLWidth = 20;
        internal bool indentionSelectBracket = true;
        internal bool alignmentEqual = true;
        internal bool alignmentOperator = true;
        /// <summary>
        /// Index into Languages that Unwrap reads; 4 is Concatenated SQL, while 0 or any index
        /// outside the table leaves the input untouched.
        /// </summary>
        internal int sourceSQLLanguage = 4;
        internal bool alignmentKeyword = false;
        internal bool suppressComment = false;
        internal string bracketSpaces = "unchangedSpaceInsideBracket";
        internal string commaSpaces = "unchangedSpaceComma";
        internal string equalSpaces = "unchangedSpaceEqual";
        internal bool alignmentAs = true;
        internal bool alignmentComment = true;
        internal bool linebreakCaseThen = true;
        internal bool linebreakCaseElse = true;
        /// <summary>
        /// Fills {0} of the LanguageLines templates in Wrap; Unwrap does not read it and accepts
        /// any identifier in that place.
        /// </summary>
        internal string variableName = "SQL";
        internal bool linebreakCaseWhen = true;
        internal bool linebreakCaseAndOr = true;
        internal bool replaceComment = false;
        internal bool linebreakBeforeConcat = false;
        internal bool linebreakAfterConcat = false;
        internal bool linebreakJoin = true;
        internal int numCommas = 1;
        internal bool alignmentComma = true;
        internal bool indentJoin = false;
        internal bool indentionConditionBracket = true;
        internal int initialIndentation = 0;
        internal bool keepEmptyLines = true;
        internal bool alignmentPositionOn = false;
        internal int alignmentPosition = 60;
        internal bool linebreakBeforeLineComment = false;
        internal bool linebreakBeforeBlockComment = true;
        internal bool spacesPerLevelDynamic = false;
        internal bool caseThenIndention = true;
        internal bool caseElseIndention = true;
        internal bool lineBreakBeforeSelectBracket = false;
        internal bool lineBreakBeforeConditionBracket = false;
        internal bool lineBreakBeforeCloseSelectBracket = false;
        internal bool lineBreakAfterCloseSelectBracket = false;
        internal bool lineBreakBeforeCloseConditionBracket = false;
        internal bool lineBreakAfterCloseConditionBracket = false;
        internal bool spLinebreakBeforeConditionBracket = true;
        internal bool spLinebreakAfterConditionBracket = true;
        internal bool spLinebreakBeforeAND = true;
        internal bool spLinebreakAfterAND = true;
        internal bool spIndentConditionBracket = true;
        internal bool spLinebreakBeforeCloseConditionBracket = true;
        internal bool spLinebreakAfterCloseConditionBracket = true;
        internal bool spLinebreakBeforeParmBracket = true;
        internal bool spLinebreakAfterParmBracket = true;
        internal bool spIndentParmBracket = true;
        internal bool spLinebreakBeforeCloseParmBracket = true;
        internal bool spLinebreakAfterCloseParmBracket = true;
        /// <summary>
        /// Regions are looked for only while this is true and noFormatStart is non-empty; markers
        /// are searched in the text after Unwrap has run.
        /// </summary>
        internal bool noFormatWanted = false;
        internal string noFormatStart = "FORMAT_OFF";
        internal string noFormatEnd = "FORMAT_ON";
        internal bool linebreakBeforeOpenInsertBracket = true;
        internal bool linebreakAfterOpenInsertBracket = true;
        internal bool linebreakBeforeCloseInsertBracket = true;
        internal bool linebreakAfterCloseInsertBracket = true;
        internal bool indentInsertBracket = true;
        /// <summary>
        /// Comma- or space-separated word lists that Keywords() upper-cases and adds; the default
        /// single space adds nothing.
        /// </summary>
        internal string lowerUpperCaseKeywords = " ";
        internal string variableTypes = " ";
        internal bool leftAlignParaComment = false;
        internal bool indentParaComment = true;
        internal bool linebreakBeforeOpenCaseBracket = true;
        internal bool linebreakAfterOpenCaseBracket = true;
        internal bool linebreakBeforeCloseCaseBracket = true;
        internal bool linebreakAfterCloseCaseBracket = true;
        internal bool indentCaseBracket = true;
        internal bool moveCommaLeft = false;
        internal bool put1SpaceAfterComma = false;
        internal bool indentJoinOn = false;
        internal bool stackListGROUPBY = true;
        internal bool stackListORDERBY = true;
        internal bool linebreakAfterWHERE = true;
        internal bool linebreakAfterFROM = true;
        internal bool linebreakAfterORDERBY = true;
        internal bool linebreakAfterGROUPBY = true;
        internal bool linebreakAfterJOIN = true;
        internal bool linebreakAfterON = true;
        internal bool linebreakAfterSELECT = true;
        internal int numCommasINSERT = 1;
        internal bool linebreakAfterUPDATE = true;
        internal bool linebreakAfterDELETE = true;
        internal bool linebreakBeforeSemikolon = true;
        internal bool linebreakAfterHAVING = true;
        /// <summary>
        /// Index into Languages that Wrap reads; 0 returns the formatted lines unchanged, and
        /// setFormatLanguage maps a language name to this number.
        /// </summary>
        internal int formatLanguage = 0;

        // Settings that the program always passes with the same value: kept, not acted on.
        private bool graphLevel = false;
        private bool ignoreEndDate = true;
        private bool color = false;
        private bool lineNumber = false;
        private bool showTables = false;
        private bool showPseudoCode = false;
        private bool linebreakKeyword = false;
        private bool suppressLinebreak = false;
        private bool useEscapeCharacter = false;
        private int numCommasInList = 1;
        private bool replaceHostVariable = false;
        private bool removeBrackets = false;
        private bool oneLineSQL = false;
        private bool automaticIndentation = false;
        private bool alignmentConcat = false;
        private bool alignmentDeclaration = false;
        private bool alignmentAssociationOperator = false;
        private bool alignmentEqualOperator = false;
        private bool alignmentAssignmentOperator = false;
        private bool spLinebreakBeforeHeader = false;
        private bool replaceSingleQuote = false;
        private string sourceSQLText = "";

        /// <summary>
        /// A null input is treated as empty. Lines are split on \n after \r\n has been normalized,
        /// so input with either line ending gives the same chunks.
        /// </summary>
        public void formatSQL(string sql)
        {
            List<string> output = new List<string>();
            // Lines gathered since the last region; FormatChunk empties it after each flush, so
            // this one list serves every chunk.
            List<string> chunk = new List<string>();
            bool inRegion = false;
            foreach (string line in Unwrap(sql ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                int from = 0;
                // A region opens only outside another region, and the pending chunk is formatted
                // first so the output keeps the input order. The opening line is copied whole,
                // including any SQL before the marker.
                if (!inRegion && noFormatWanted && noFormatStart.Length > 0 && line.Contains(noFormatStart))
                {
                    FormatChunk(output, chunk);
                    inRegion = true;
                    // from marks the end of the start marker, so an end marker on the same line
                    // counts only if it comes after the start: with regions on, x FORMAT_OFF y
                    // FORMAT_ON opens and closes on that one line.
                    from = line.IndexOf(noFormatStart, StringComparison.Ordinal) + noFormatStart.Length;
                }
                if (inRegion)
                {
                    // The region's lines are copied as they are, up to the line that ends it.
                    output.Add(line);
                    // The region stays open unless the end marker is found at or after from; from
                    // is 0 on every later line because it is reset at the top of the loop. With an
                    // empty end marker the region never closes.
                    inRegion = noFormatEnd.Length == 0 || line.IndexOf(noFormatEnd, from, StringComparison.Ordinal) < 0;
                }
                else
                {
                    chunk.Add(line);
                }
            }
            // Flushes the lines after the last region, or all lines when no region opened; this
            // runs even when the chunk is empty.
            FormatChunk(output, chunk);
            // Blank lines at the end, whether from the input or from FormatChunk's kept empty
            // line, are removed before wrapping, so Wrap never writes code for a trailing empty
            // line.
            while (output.Count > 0 && output[output.Count - 1].Trim().Length == 0)
            {
                output.RemoveAt(output.Count - 1);
            }
            // Wrap receives region lines as well as formatted ones, so both end up inside the
            // output language's code.
            formattedSQL = string.Join(Environment.NewLine, Wrap(output));
        }

        /// <summary>
        /// Formats the lines between no-format regions; a run of empty lines at either end stays
        /// as one empty line beside the region.
        /// </summary>
        private void FormatChunk(List<string> output, List<string> chunk)
        {
            // Adds one empty line when the chunk's line at index at is blank and the output so far
            // ends in a non-blank line. So nothing is added at the very start of the output or
            // right after another empty line.
            Action<int> keepEmptyLine = at =>
            {
                // chunk.Count > 0 is tested before chunk[at], so the trailing call with
                // chunk.Count - 1 on an empty chunk never indexes -1.
                if (keepEmptyLines && !copiedFromProgram && chunk.Count > 0 && chunk[at].Trim().Length == 0 && output.Count > 0 && output[output.Count - 1].Trim().Length > 0)
                {
                    output.Add("");
                }
            };
            // Run before formatting, so a blank first line becomes one empty line ahead of
            // whatever Layout returns. After a region line, a chunk starting with two blank lines
            // still adds just one here.
            keepEmptyLine(0);
            // Each chunk gets a new Layout over this instance and is joined with \n, the separator
            // formatSQL split on.
            output.AddRange(new Layout(this).Format(string.Join("\n", chunk)));
            // Run after formatting, so a blank last line adds one empty line behind the formatted
            // text, provided that text ends in a non-blank line.
            keepEmptyLine(chunk.Count - 1);
            // Cleared only after both checks, because the trailing check reads the chunk's last
            // line and formatSQL reuses the list.
            chunk.Clear();
        }

        /// <summary>
        /// Returns the result of the latest formatSQL call, or an empty string before any call.
        /// </summary>
        public string getFormattedSQLinstring()
        {
            return formattedSQL;
        }

        /// <summary>
        /// Builds a new set on each call: BaseKeywords plus the profile words, split on commas and
        /// spaces with empty pieces dropped, then upper-cased with the invariant culture. For
        /// example, lowerUpperCaseKeywords "merge, pivot" and variableTypes "varchar" add MERGE,
        /// PIVOT and VARCHAR.
        /// </summary>
        internal ISet<string> Keywords()
        {
            HashSet<string> keywords = new HashSet<string>(BaseKeywords);
            // The comma put between the two lists keeps the last word of one from running into the
            // first word of the other.
            foreach (string word in (lowerUpperCaseKeywords + "," + variableTypes).Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                keywords.Add(word.Trim().ToUpperInvariant());
            }
            return keywords;
        }

        /// <summary>
        /// How each language escapes its quote in a string: b with a backslash (and the backslash
        /// itself), d by doubling it, t with a tilde, n not at all.
        /// </summary>
        private const string EscapeStyles = "ndbbnbbbbddbbtddddd";

        /// <summary>
        /// Only languages 9 and 10, MSSQL String and Pascal String, quote with an apostrophe; every
        /// other index gets a double quote, including indexes outside the table.
        /// </summary>
        private static string QuoteOf(int language) => language == 9 || language == 10 ? "'" : "\"";

        /// <summary>
        /// Applies the EscapeStyles letter of the language to one line so it can sit inside that
        /// language's quotes.
        /// </summary>
        private static string Escape(int language, string line)
        {
            string quote = QuoteOf(language);
            switch (EscapeStyles[language])
            {
                // Backslashes are doubled before quotes are escaped; in the other order, the
                // backslash just added before a quote would be doubled too. Example: a"b\c becomes
                // a\"b\\c.
                case 'b': return line.Replace("\\", "\\\\").Replace(quote, "\\" + quote);
                // Example for language 9: it's becomes it''s.
                case 'd': return line.Replace(quote, quote + quote);
                case 't': return line.Replace(quote, "~" + quote);
                default: return line;
            }
        }

        /// <summary>
        /// Writes every line as code of the output language.
        /// </summary>
        private IEnumerable<string> Wrap(List<string> lines)
        {
            // For language 0 the same list comes back, so formatSQL joins exactly the formatted
            // lines.
            if (formatLanguage == 0)
            {
                return lines;
            }
            List<string> code = new List<string>();
            string quote = QuoteOf(formatLanguage);
            for (int i = 0; i < lines.Count; i++)
            {
                string text = Escape(formatLanguage, lines[i]);
                // The text of language 3 gets no extra space, since its template calls AppendLine.
                // Language 6 gets a leading space and all others a trailing one, so that after
                // concatenation the last word of one line does not run into the first word of the
                // next.
                string literal = quote + (formatLanguage == 3 ? text : formatLanguage == 6 ? " " + text : text + " ") + quote;
                // The first line uses template 0 and every later line template 1. Example for
                // language 15 with variable SQL and lines SELECT a and FROM t: SQL = "SELECT a "
                // then SQL = SQL & "FROM t ".
                string line = string.Format(LanguageLines[formatLanguage][i == 0 ? 0 : 1], variableName, literal);
                if (i == lines.Count - 1)
                {
                    // Only language 14's templates end in the continuation & _, which the last
                    // line must not carry: SQL = "SELECT a " & _ then "FROM t ". With a single
                    // line, the first-line template is trimmed the same way.
                    if (line.EndsWith(" & _", StringComparison.Ordinal))
                    {
                        line = line.Substring(0, line.Length - 4);
                    }
                    else if (formatLanguage == 7 || formatLanguage == 11)
                    {
                        // Languages 7 and 11 build one statement across all lines with + or ., so
                        // the closing semicolon goes on the last line. Example for 7: String SQL =
                        // "SELECT a " then + "FROM t ";.
                        line += ";";
                    }
                }
                code.Add(line);
            }
            return code;
        }

        /// <summary>
        /// Takes the SQL out of code in the source language: each line must hold one string in
        /// that language's form. Anything else is taken as plain SQL.
        /// </summary>
        private string Unwrap(string input)
        {
            int language = sourceSQLLanguage;
            // Nothing is unwrapped for plain SQL (0), for an index outside the table, or for blank
            // input.
            if (language <= 0 || language >= Languages.Length || input.Trim().Length == 0)
            {
                return input;
            }
            string quote = QuoteOf(language);
            string content;
            // content captures the text between the quotes as group 1 and lets through that
            // language's escapes: b allows a backslash before any character, d a doubled quote, t
            // a tilde before any character, n no double quote at all. The b, t and n forms are
            // written for a double quote, and QuoteOf gives that quote to every b, t and n
            // language.
            switch (EscapeStyles[language])
            {
                case 'b': content = "((?:[^\"\\\\]|\\\\.)*)"; break;
                case 'd': content = "((?:[^" + quote + "]|" + quote + quote + ")*)"; break;
                case 't': content = "((?:[^\"~]|~.)*)"; break;
                default: content = "([^\"]*)"; break;
            }
            // Where the other lines only join their string to the first line's, the joiner may end a
            // line or start the next.
            string other = LanguageLines[language][1];
            // For languages whose second template lacks {0} (4, 7, 11 and 14), the joiner is that
            // template stripped of {1} and _ and trimmed: + for 4 and 7, . for 11, & for 14. It is
            // made optional and may be followed by whitespace.
            string joiner = other.Contains("{0}") ? "" : "(?:" + Regex.Escape(other.Replace("{1}", "").Replace("_", "").Trim()) + "\\s*)?";
            // When there is a joiner, the second form is a bare quoted string. A line then matches
            // in the first-line form or as a lone literal, with the joiner allowed at either end.
            Regex[] forms = new[] { LanguageLines[language][0], joiner.Length > 0 ? "{1}" : other }.Select(form =>
            {
                StringBuilder pattern = new StringBuilder("^\\s*" + joiner);
                // The template loses a trailing continuation or semicolons here, because the end
                // of the pattern allows them as optional.
                string body = form.EndsWith(" & _", StringComparison.Ordinal) ? form.Substring(0, form.Length - 4) : form.TrimEnd(';');
                for (int i = 0; i < body.Length; i++)
                {
                    if (body[i] == '{')
                    {
                        // {0} becomes an identifier pattern of word characters, @, $ and ., and
                        // {1} becomes the quoted content; i += 2 skips the digit and the closing
                        // brace. Each {0} is matched on its own.
                        pattern.Append(body[i + 1] == '0' ? "[\\w@$.]+" : quote + content + quote);
                        i += 2;
                    }
                    else
                    {
                        // A space in the template matches any run of whitespace, including none,
                        // so spacing in the source code may differ from the template.
                        pattern.Append(body[i] == ' ' ? "\\s*" : Regex.Escape(body[i].ToString()));
                    }
                }
                // Anchored at both ends, so a line with anything beyond the one statement fails.
                // Example for language 4: "SELECT a " + and + "FROM t" both match, capturing
                // SELECT a  and FROM t.
                return new Regex(pattern.Append("\\s*" + joiner + "(?:;|&\\s*_)?\\s*$").ToString());
            }).ToArray();
            List<string> sql = new List<string>();
            foreach (string line in input.Replace("\r\n", "\n").Split('\n'))
            {
                if (line.Trim().Length == 0)
                {
                    // Blank lines are kept as empty SQL lines and are not tested against the
                    // forms.
                    sql.Add("");
                    continue;
                }
                // The first-line form is tried first, and the first successful match is used.
                Match match = forms.Select(form => form.Match(line)).FirstOrDefault(m => m.Success);
                if (match == null)
                {
                    // One line that fits neither form sends back the whole input as plain SQL. So
                    // input is unwrapped only when every non-blank line matches, and ordinary SQL
                    // passes through as soon as one line is not a lone literal.
                    return input;
                }
                string text = match.Groups[1].Value;
                // Undoes the escaping: b turns a backslash before a backslash or double quote into
                // that character, d turns a doubled quote into one, t turns ~" into ". Example for
                // language 9: SET @SQL = 'it''s' yields it's.
                switch (EscapeStyles[language])
                {
                    case 'b': text = Regex.Replace(text, "\\\\([\\\\\"])", "$1"); break;
                    case 'd': text = text.Replace(quote + quote, quote); break;
                    case 't': text = text.Replace("~\"", "\""); break;
                }
                sql.Add(text);
            }
            // Joined with \n, which formatSQL then splits on again.
            return string.Join("\n", sql);
        }

        public void setCase(int value) { caseMode = value; }
        /// <summary>
        /// A width below 1 is raised to 1.
        /// </summary>
        public void setIndention(int width, bool tabs) { indentWidth = Math.Max(1, width); indentTabs = tabs; }
        public void setSuppressSpace(bool value) { suppressSpace = value; }
        public void setQuoteCharacter(string value) { quoteCharacter = value; }
        public void setdoubleIndentionMasterKeyword(bool value) { doubleIndentionMasterKeyword = value; }
        public void setAndOrIndention(bool value) { andOrIndention = value; }
        public void setDoubleLinebreakUNION(bool value) { doubleLinebreakUNION = value; }
        public void setLinebreakBeforeComma(bool value) { linebreakBeforeComma = value; }
        public void setLinebreakAfterComma(bool value) { linebreakAfterComma = value; }
        public void setLinebreakBeforeAND(bool value) { linebreakBeforeAND = value; }
        public void setLinebreakAfterAND(bool value) { linebreakAfterAND = value; }
        public void setLinebreakAfterSubSelectBr(bool value) { linebreakAfterSubSelectBr = value; }
        public void setLinebreakAfterConditionBr(bool value) { linebreakAfterConditionBr = value; }
        /// <summary>
        /// Also sets copiedFromProgram, which stops FormatChunk from keeping empty lines.
        /// </summary>
        public void setSourceSQL(bool copied, string text) { copiedFromProgram = copied; sourceSQLText = text; }
        public void setPageWidth(int value) { pageWidth = value; }
        public void setLinebreakCase(bool value) { linebreakCase = value; }
        public void setSmallSQLWidth(int value) { smallSQLWidth = value; }
        public void setIndentionSelectBracket(bool value) { indentionSelectBracket = value; }
        public void setAlignmentEqual(bool value) { alignmentEqual = value; }
        public void setAlignmentOperator(bool value) { alignmentOperator = value; }
        /// <summary>
        /// Stored without a range check; Unwrap ignores 0 and any index outside Languages.
        /// </summary>
        public void setSourceSQLLanguage(int value) { sourceSQLLanguage = value; }
        public void setAlignmentKeyword(bool value) { alignmentKeyword = value; }
        public void setSuppressComment(bool value) { suppressComment = value; }
        public void setBracketSpaces(string value) { bracketSpaces = value; }
        public void setCommaSpaces(string value) { commaSpaces = value; }
        public void setEqualSpaces(string value) { equalSpaces = value; }
        public void setAlignmentAs(bool value) { alignmentAs = value; }
        public void setAlignmentComment(bool value) { alignmentComment = value; }
        public void setLinebreakCaseThen(bool value) { linebreakCaseThen = value; }
        public void setLinebreakCaseElse(bool value) { linebreakCaseElse = value; }
        /// <summary>
        /// Becomes {0} in every line that Wrap writes.
        /// </summary>
        public void setVariableName(string value) { variableName = value; }
        public void setLinebreakCaseWhen(bool value) { linebreakCaseWhen = value; }
        public void setLinebreakCaseAndOr(bool value) { linebreakCaseAndOr = value; }
        public void setReplaceComment(bool value) { replaceComment = value; }
        public void setLinebreakBeforeConcat(bool value) { linebreakBeforeConcat = value; }
        public void setLinebreakAfterConcat(bool value) { linebreakAfterConcat = value; }
        public void setLinebreakJoin(bool value) { linebreakJoin = value; }
        /// <summary>
        /// Values below 1 are raised to 1, as setNumCommasINSERT does.
        /// </summary>
        public void setNumCommas(int value) { numCommas = Math.Max(1, value); }
        public void setAlignmentComma(bool value) { alignmentComma = value; }
        public void setIndentJoin(bool value) { indentJoin = value; }
        public void setIndentionConditionBracket(bool value) { indentionConditionBracket = value; }
        public void setInitialIndentation(int value) { initialIndentation = value; }
        public void setKeepEmptyLines(bool value) { keepEmptyLines = value; }
        public void setAlignmentPosition(bool on, int column) { alignmentPositionOn = on; alignmentPosition = column; }
        public void setLinebreakBeforeLineComment(bool value) { linebreakBeforeLineComment = value; }
        public void setLinebreakBeforeBlockComment(bool value) { linebreakBeforeBlockComment = value; }
        public void setSpacesPerLevelDynamic(bool value) { spacesPerLevelDynamic = value; }
        public void setCASETHENIndention(bool value) { caseThenIndention = value; }
        public void setCASEELSEIndention(bool value) { caseElseIndention = value; }
        public void setLineBreakBeforeSelectBracket(bool value) { lineBreakBeforeSelectBracket = value; }
        public void setLineBreakBeforeConditionBracket(bool value) { lineBreakBeforeConditionBracket = value; }
        public void setLineBreakBeforeCloseSelectBracket(bool value) { lineBreakBeforeCloseSelectBracket = value; }
        public void setLineBreakAfterCloseSelectBracket(bool value) { lineBreakAfterCloseSelectBracket = value; }
        public void setLineBreakBeforeCloseConditionBracket(bool value) { lineBreakBeforeCloseConditionBracket = value; }
        public void setLineBreakAfterCloseConditionBracket(bool value) { lineBreakAfterCloseConditionBracket = value; }
        public void setSPlinebreakBeforeConditionBracket(bool value) { spLinebreakBeforeConditionBracket = value; }
        public void setSPlinebreakAfterConditionBracket(bool value) { spLinebreakAfterConditionBracket = value; }
        public void setSPlinebreakBeforeAND(bool value) { spLinebreakBeforeAND = value; }
        public void setSPlinebreakAfterAND(bool value) { spLinebreakAfterAND = value; }
        public void setSPindentConditionBracket(bool value) { spIndentConditionBracket = value; }
        public void setSPlinebreakBeforeCloseConditionBracket(bool value) { spLinebreakBeforeCloseConditionBracket = value; }
        public void setSPlinebreakAfterCloseConditionBracket(bool value) { spLinebreakAfterCloseConditionBracket = value; }
        public void setSPlinebreakBeforeParmBracket(bool value) { spLinebreakBeforeParmBracket = value; }
        public void setSPlinebreakAfterParmBracket(bool value) { spLinebreakAfterParmBracket = value; }
        public void setSPindentParmBracket(bool value) { spIndentParmBracket = value; }
        public void setSPlinebreakBeforeCloseParmBracket(bool value) { spLinebreakBeforeCloseParmBracket = value; }
        public void setSPlinebreakAfterCloseParmBracket(bool value) { spLinebreakAfterCloseParmBracket = value; }
        /// <summary>
        /// formatSQL looks for regions only while this is true and the start marker is non-empty.
        /// </summary>
        public void setnoFormatWanted(bool value) { noFormatWanted = value; }
        public void setnoFormatStart(string value) { noFormatStart = value; }
        /// <summary>
        /// An empty end marker makes a region run to the end of the input.
        /// </summary>
        public void setnoFormatEnd(string value) { noFormatEnd = value; }
        public void setLinebreakBeforeOpenInsertBracket(bool value) { linebreakBeforeOpenInsertBracket = value; }
        public void setLinebreakAfterOpenInsertBracket(bool value) { linebreakAfterOpenInsertBracket = value; }
        public void setLinebreakBeforeCloseInsertBracket(bool value) { linebreakBeforeCloseInsertBracket = value; }
        public void setLinebreakAfterCloseInsertBracket(bool value) { linebreakAfterCloseInsertBracket = value; }
        public void setIndentInsertBracket(bool value) { indentInsertBracket = value; }
        /// <summary>
        /// These words, split on commas or spaces, join the set that Keywords() returns.
        /// </summary>
        public void setLowerUpperCaseKeywords(string value) { lowerUpperCaseKeywords = value; }
        public void setVariableTypes(string value) { variableTypes = value; }
        public void setLeftAlignParaComment(bool value) { leftAlignParaComment = value; }
        public void setIndentParaComment(bool value) { indentParaComment = value; }
        public void setlinebreakBeforeOpenCaseBracket(bool value) { linebreakBeforeOpenCaseBracket = value; }
        public void setlinebreakAfterOpenCaseBracket(bool value) { linebreakAfterOpenCaseBracket = value; }
        public void setlinebreakBeforeCloseCaseBracket(bool value) { linebreakBeforeCloseCaseBracket = value; }
        public void setlinebreakAfterCloseCaseBracket(bool value) { linebreakAfterCloseCaseBracket = value; }
        public void setindentCaseBracket(bool value) { indentCaseBracket = value; }
        public void setMoveCommaLeft(bool value) { moveCommaLeft = value; }
        public void setPut1SpaceAfterComma(bool value) { put1SpaceAfterComma = value; }
        public void setIndentJoinOn(bool value) { indentJoinOn = value; }
        public void setStackListGROUPBY(bool value) { stackListGROUPBY = value; }
        public void setStackListORDERBY(bool value) { stackListORDERBY = value; }
        public void setLinebreakAfterWHERE(bool value) { linebreakAfterWHERE = value; }
        public void setLinebreakAfterFROM(bool value) { linebreakAfterFROM = value; }
        public void setLinebreakAfterORDERBY(bool value) { linebreakAfterORDERBY = value; }
        public void setLinebreakAfterGROUPBY(bool value) { linebreakAfterGROUPBY = value; }
        public void setLinebreakAfterJOIN(bool value) { linebreakAfterJOIN = value; }
        public void setLinebreakAfterON(bool value) { linebreakAfterON = value; }
        public void setLinebreakAfterSELECT(bool value) { linebreakAfterSELECT = value; }
        public void setNumCommasINSERT(int value) { numCommasINSERT = Math.Max(1, value); }
        public void setLinebreakAfterUPDATE(bool value) { linebreakAfterUPDATE = value; }
        public void setLinebreakAfterDELETE(bool value) { linebreakAfterDELETE = value; }
        public void setLinebreakBeforeSemikolon(bool value) { linebreakBeforeSemikolon = value; }
        public void setLinebreakAfterHAVING(bool value) { linebreakAfterHAVING = value; }
        /// <summary>
        /// Looks the name up in Languages by exact, case-sensitive match. An unknown name gives -1,
        /// which Math.Max turns into 0, so the output stays plain SQL.
        /// </summary>
        public void setFormatLanguage(string value) { formatLanguage = Math.Max(0, Array.IndexOf(Languages, value)); }

        public void setGraphLevel(bool value) { graphLevel = value; }
        public void setIgnoreEndDate(bool value) { ignoreEndDate = value; }
        public void setColor(bool value) { color = value; }
        public void setLineNumber(bool value) { lineNumber = value; }
        public void setShowTables(bool value) { showTables = value; }
        public void setShowPseudoCode(bool value) { showPseudoCode = value; }
        public void setLinebreakKeyword(bool value) { linebreakKeyword = value; }
        public void setSuppressLinebreak(bool value) { suppressLinebreak = value; }
        public void setUseEscapeCharacter(bool value) { useEscapeCharacter = value; }
        public void setNumCommasInList(int value) { numCommasInList = value; }
        public void setReplaceHostVariable(bool value) { replaceHostVariable = value; }
        public void setRemoveBrackets(bool value) { removeBrackets = value; }
        public void setOneLineSQL(bool value) { oneLineSQL = value; }
        public void setAutomaticIndentation(bool value) { automaticIndentation = value; }
        public void setAlignmentConcat(bool value) { alignmentConcat = value; }
        public void setAlignmentDeclaration(bool value) { alignmentDeclaration = value; }
        public void setAlignmentAssociationOperator(bool value) { alignmentAssociationOperator = value; }
        public void setAlignmentEqualOperator(bool value) { alignmentEqualOperator = value; }
        public void setAlignmentAssignmentOperator(bool value) { alignmentAssignmentOperator = value; }
        public void setSPlinebreakBeforeHeader(bool value) { spLinebreakBeforeHeader = value; }
        public void setReplaceSingleQuote(bool value) { replaceSingleQuote = value; }
    }
}
