/*
 * Checks the SQLForm formatting engine through Format, which applies option setters to a fresh
 * SQLForm, formats one string and returns the text with "\n" line breaks. Lines builds expected
 * multi-line text the same way. Tests are grouped in nested classes by rule, and each assertion
 * pins either a default or the effect of one or more setters, often down to the exact spacing.
 * CommandTests reuses Format and Lines for its expectations.
 */
using System;
using SQLFormatter;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The formatting engine, one group of tests a rule of FORMATTER.md.
    /// </summary>
    public class FormatterTests
    {
        private const string Query = "select a, b from t1 where x = 1 and y = 2 order by a, b;";

        /// <summary>
        /// A new SQLForm per call keeps one test's setters from reaching another. The setters run
        /// before formatSQL, and Environment.NewLine is turned into "\n" so the expected strings
        /// hold on any platform.
        /// </summary>
        internal static string Format(string sql, Action<SQLForm> options = null)
        {
            SQLForm form = new SQLForm();
            options?.Invoke(form);
            form.formatSQL(sql);
            return form.getFormattedSQLinstring().Replace(Environment.NewLine, "\n");
        }

        /// <summary>
        /// Joins with "\n" and adds no trailing break, so Lines("a", "b") gives "a\nb".
        /// </summary>
        internal static string Lines(params string[] lines) => string.Join("\n", lines);

        public class Defaults
        {
            [Fact]
            public void TheSelectExampleComesOutExactly()
            {
                // A worked example of operator alignment, counting columns from 0. "x" is padded
                // with five spaces so its "=" sits at column 11, the same column as the "=" after
                // the five characters of "AND y". The semicolon gets a line of its own.
                Assert.Equal(Lines("SELECT", "     a,", "     b AS bee,", "     count(*)", "FROM", "     t1", "     INNER JOIN", "          t2",
                    "     ON", "          t1.id = t2.id", "WHERE", "     x     = 1", "     AND y = 'z'", "ORDER BY", "     a,", "     b", ";"),
                    Format("select a, b as bee, count(*) from t1 inner join t2 on t1.id = t2.id where x = 1 and y = 'z' order by a, b;"));
            }

            [Fact]
            public void TheInsertExampleComesOutExactly()
            {
                // By default, INSERT brackets stand on their own lines, and each column and each
                // value gets its own indented line.
                Assert.Equal(Lines("INSERT INTO t", "(", "     a,", "     b", ")", "VALUES", "(", "     1,", "     'x'", ")", ";"),
                    Format("insert into t (a, b) values (1, 'x');"));
            }
        }

        public class Clauses
        {
            [Fact]
            public void ContentFollowsTheKeywordWhenNoBreakIsWanted()
            {
                // Without the break, items follow the keyword and later items align with the
                // first. "SELECT " is seven characters long, so "b" gets seven spaces.
                Assert.StartsWith(Lines("SELECT a,", "       b", "FROM t1", "WHERE\n"),
                    Format(Query, f => { f.setLinebreakAfterSELECT(false); f.setLinebreakAfterFROM(false); }));
            }

            [Fact]
            public void IndentationLevelsFollowTheOptions()
            {
                // Double indentation gives ten spaces instead of five, and setIndention(4, true)
                // writes a tab for the level instead of spaces.
                Assert.StartsWith(Lines("SELECT", "          a,"), Format(Query, f => f.setdoubleIndentionMasterKeyword(true)));
                Assert.StartsWith(Lines("SELECT", "\ta,"), Format(Query, f => f.setIndention(4, true)));
                // With dynamic spacing, the level follows the keyword. "ORDER BY" has eight
                // characters, so its items start after nine spaces.
                Assert.Contains(Lines("ORDER BY", "         a,"), Format(Query, f => f.setSpacesPerLevelDynamic(true)));
            }

            [Fact]
            public void KeywordsRightJustifiedEndInOneColumn()
            {
                // Keywords are padded on the left so they end where "ORDER BY", the longest
                // keyword here, ends. SELECT gets two spaces, FROM four and WHERE three, while the
                // content stays at five.
                string sql = Format(Query, f => f.setAlignmentKeyword(true));
                Assert.Contains(Lines("  SELECT", "     a,"), sql);
                Assert.Contains("\n    FROM\n", sql);
                Assert.Contains("\n   WHERE\n", sql);
                Assert.Contains("\nORDER BY\n", sql);
                // In a subquery, the right edge is the end of its own SELECT. That SELECT starts
                // after "     b IN ( " at column 12 and ends at 18, and FROM, after fourteen
                // spaces, also ends at 18.
                Assert.Contains(Lines("     b IN ( SELECT", "               c", "              FROM"),
                    Format("select a from t where b in (select c from u where d = 1 group by c) order by a;", f => f.setAlignmentKeyword(true)));
            }

            [Fact]
            public void SemicolonEndsTheLastLineWhenNotOnItsOwn()
            {
                // When the semicolon does not get its own line, it is appended to the last line.
                // Inside a procedure, both the inner statement and END end this way.
                Assert.EndsWith(Lines("     a,", "     b;"), Format(Query, f => f.setLinebreakBeforeSemikolon(false)));
                Assert.EndsWith(Lines("          x = 1;", "END;"), Format("create procedure p as begin select a from t where x = 1; end;", f => f.setLinebreakBeforeSemikolon(false)));
            }

            [Fact]
            public void ShortStatementsStayOnOneLine()
            {
                // A short statement stays on one line by default. With setSmallSQLWidth(0), the
                // same statement is broken fully.
                Assert.Equal("SELECT a FROM t;", Format("select a from t;"));
                Assert.Equal(Lines("SELECT", "     a", "FROM", "     t", ";"), Format("select a from t;", f => f.setSmallSQLWidth(0)));
                // After an IF block, the following statement starts on its own line after END.
                Assert.EndsWith(Lines("END", "SET @c = 2;"), Format("if (@a > 0) begin set @b = 1; end set @c = 2;"));
                // An unmatched closing bracket does not stop formatting, and the ")" stays on its
                // item's line.
                Assert.StartsWith(Lines("SELECT", "     a)", "FROM"), Format("select a) from table_one where x = 1 and y = 2;"));
            }

            [Fact]
            public void UnionGetsEmptyLinesAroundIt()
            {
                // With setDoubleLinebreakUNION, an empty line goes before and after UNION ALL.
                Assert.Contains(Lines("     t", "", "UNION ALL", "", "SELECT"),
                    Format("select a from t union all select b from u", f => { f.setDoubleLinebreakUNION(true); f.setSmallSQLWidth(0); }));
            }

            [Fact]
            public void LongLinesBreakAtTheLastSpaceOutsideStrings()
            {
                // A worked example with width 30. "WHERE a    = 'a string with spaces'" would be
                // 35 characters, and the quoted string is not split. The break therefore comes at
                // the space before the string, which moves to the next line indented by five,
                // while "=" stays at column 11, aligned with the one after "AND b".
                Assert.Contains(Lines("WHERE a    =", "     'a string with spaces'", "     AND b = 2"),
                    Format("select a from t where a = 'a string with spaces' and b = 2", f => { f.setPageWidth(30); f.setLinebreakAfterWHERE(false); }));
            }
        }

        public class Keywords
        {
            [Fact]
            public void KeywordCaseFollowsTheChoice()
            {
                // setCase takes 1 for lower case, 2 for an initial capital and 3 to keep the case
                // as written. Without a call, keywords come out in upper case.
                Assert.StartsWith("select\n", Format(Query, f => f.setCase(1)));
                Assert.StartsWith("Select\n", Format(Query, f => f.setCase(2)));
                Assert.Equal("Select a From t;", Format("Select a From t;", f => f.setCase(3)));
                // Words in the list given to setLowerUpperCaseKeywords come out upper-cased, so
                // "nvl" becomes "NVL".
                Assert.Contains("NVL(b)", Format("select a, nvl(b) from t", f => f.setLowerUpperCaseKeywords("nvl, decode")));
            }
        }

        public class Lists
        {
            [Fact]
            public void CommaBeforeTheItemCanMoveLeftOfTheColumn()
            {
                // With the break before the comma, the comma starts the item's line.
                // setMoveCommaLeft moves the comma two places left, so the item itself stays at
                // column 5.
                Assert.StartsWith(Lines("SELECT", "     a", "     , b"), Format(Query, f => f.setLinebreakBeforeComma(true)));
                Assert.StartsWith(Lines("SELECT", "     a", "   , b"), Format(Query, f => { f.setLinebreakBeforeComma(true); f.setMoveCommaLeft(true); }));
                // Input written as "a ,b" gives the same ", b" when one space after the comma is
                // requested.
                Assert.StartsWith(Lines("SELECT", "     a", "   , b"), Format("select a ,b from t", f => { f.setLinebreakBeforeComma(true); f.setMoveCommaLeft(true); f.setPut1SpaceAfterComma(true); f.setSmallSQLWidth(0); }));
            }

            [Fact]
            public void BreaksComeAfterEveryNthCommaAndStackingCanBeOff()
            {
                // setNumCommas(2) breaks only after every second comma, so four items take two
                // lines. With stacking off, the GROUP BY list stays on one line. Spaces around the
                // commas stay as written: "a,b," and "a, b".
                Assert.Equal(Lines("SELECT", "     a,b,", "     c,d", "FROM", "     t", "GROUP BY", "     a, b"),
                    Format("select a,b,c,d from t group by a, b", f => { f.setNumCommas(2); f.setStackListGROUPBY(false); }));
            }

            [Fact]
            public void ItemsAlignWithTheFirstItemOnlyWhenWanted()
            {
                // With comma alignment off, the next item takes the level's five spaces instead of
                // the seven that would align it under "a", as in the Clauses test.
                Assert.StartsWith(Lines("SELECT a,", "     b"), Format(Query, f => { f.setLinebreakAfterSELECT(false); f.setAlignmentComma(false); }));
            }
        }

        public class Conditions
        {
            [Fact]
            public void AndOrBreakAfterAndIndent()
            {
                // AND and OR end their lines, and the conditions after them are indented one more
                // level, to ten spaces.
                Assert.EndsWith(Lines("WHERE", "     x = 1 AND", "          y = 2 OR", "          zz = 3"),
                    Format("select a from t where x = 1 and y = 2 or zz = 3", f => { f.setLinebreakBeforeAND(false); f.setLinebreakAfterAND(true); f.setAndOrIndention(true); f.setAlignmentOperator(false); }));
            }

            [Fact]
            public void TheAndOfBetweenDoesNotBreak()
            {
                // The AND inside BETWEEN ... AND stays on its line, and only the following AND
                // starts a new one.
                Assert.EndsWith(Lines("     x BETWEEN 1 AND 2", "     AND y = 3"), Format("select a from t where x between 1 and 2 and y = 3"));
            }

            [Fact]
            public void OperatorsAlignWithTheBlockOfTheirCondition()
            {
                // Alignment pads only before the operator. "=" moves to column 12, where "<>"
                // starts after "AND bb ", while "=1" still has no space after it.
                Assert.EndsWith(Lines("     a      =1", "     AND bb <> 2"), Format("select a, b from t where a=1 and bb <> 2"));
                // Conditions after ON align among themselves. ">=" is padded to column 22, the
                // column of the "=" in the JOIN line.
                Assert.EndsWith(Lines("     JOIN t2 ON t1.id = t2.id", "          AND t1.kk   >= t2.kk", ";"),
                    Format("select a from t1 join t2 on t1.id = t2.id and t1.kk >= t2.kk;", f => { f.setLinebreakJoin(false); f.setLinebreakAfterJOIN(false); f.setLinebreakAfterON(false); }));
            }

            [Fact]
            public void EqualSignsOfASetListAlign()
            {
                // The names of a SET list are padded so every "=" lines up, and "a" gets two extra
                // spaces to match "bbb". With setAlignmentEqual(false), each name keeps a single
                // space.
                Assert.Contains(Lines("SET a   = 1,", "    bbb = 2"), Format("update t set a = 1, bbb = 2 where id = 1"));
                Assert.Contains(Lines("SET a = 1,", "    bbb = 2"), Format("update t set a = 1, bbb = 2 where id = 1", f => f.setAlignmentEqual(false)));
            }
        }

        public class Joins
        {
            [Fact]
            public void JoinAndOnFollowTheirOptions()
            {
                // With JOIN indented and ON indented again, each keeps its text on the same line:
                // the JOIN line starts at ten spaces and the ON line at fifteen.
                Assert.EndsWith(Lines("     t1", "          LEFT OUTER JOIN t2", "               ON t1.id = t2.id"),
                    Format("select a from t1 left outer join t2 on t1.id = t2.id", f => { f.setIndentJoin(true); f.setLinebreakAfterJOIN(false); f.setIndentJoinOn(true); f.setLinebreakAfterON(false); }));
                // With setLinebreakJoin(false), ON follows the joined table on its line, and the
                // condition moves to its own line at fifteen spaces.
                Assert.EndsWith(Lines("     INNER JOIN", "          t2 ON", "               t1.id = t2.id"),
                    Format("select a from t1 inner join t2 on t1.id = t2.id", f => f.setLinebreakJoin(false)));
            }
        }

        public class Brackets
        {
            [Fact]
            public void SelectBracketsFollowTheirOptions()
            {
                string sql = "select a from t where exists (select b from u where u.id = t.id)";
                // By default, the bracket stays after EXISTS and the subquery's SELECT follows
                // "(". FROM and WHERE sit at ten spaces and their content at fifteen.
                Assert.EndsWith(Lines("     EXISTS (SELECT", "               b", "          FROM", "               u", "          WHERE", "               u.id = t.id)"), Format(sql));
                // With breaks around both brackets and their indentation off, the brackets and the
                // subquery's keywords sit at the outer level of five spaces.
                Assert.EndsWith(Lines("     EXISTS", "     (", "     SELECT", "          b", "     FROM", "          u", "     WHERE", "          u.id = t.id", "     )"),
                    Format(sql, f => { f.setLineBreakBeforeSelectBracket(true); f.setLinebreakAfterSubSelectBr(true); f.setLineBreakBeforeCloseSelectBracket(true); f.setIndentionSelectBracket(false); }));
            }

            [Fact]
            public void ConditionBracketsFollowTheirOptions()
            {
                string sql = "select a from t where (alpha = 1 or beta = 2) and x = 1";
                // The bracket's content indents, so OR moves to ten spaces and "=" is aligned
                // across both lines of the group at column 18. The AND after the bracket forms its
                // own alignment block.
                Assert.EndsWith(Lines("     (alpha       = 1", "          OR beta = 2)", "     AND x = 1"), Format(sql));
                // With all bracket breaks on and indentation off, "(" and ")" each take a line at
                // five spaces, and the conditions inside align "=" at column 13.
                Assert.EndsWith(Lines("     (", "     alpha   = 1", "     OR beta = 2", "     )", "     AND x = 1"),
                    Format(sql, f => { f.setLineBreakBeforeConditionBracket(true); f.setLinebreakAfterConditionBr(true); f.setLineBreakBeforeCloseConditionBracket(true); f.setLineBreakAfterCloseConditionBracket(true); f.setIndentionConditionBracket(false); }));
            }

            [Fact]
            public void InsertBracketsFollowTheirOptions()
            {
                // setNumCommasINSERT(2) puts two columns or two values on a line, so three items
                // become "a, b," and "c". With indentation off, they start at column 0, and "("
                // stays after the keyword.
                Assert.Equal(Lines("INSERT INTO t (", "a, b,", "c", ")", "VALUES (", "1, 2,", "3", ")", ";"),
                    Format("insert into t (a, b, c) values (1, 2, 3);", f => { f.setLinebreakBeforeOpenInsertBracket(false); f.setIndentInsertBracket(false); f.setNumCommasINSERT(2); }));
            }

            [Fact]
            public void CaseBracketsFollowTheirOptions()
            {
                string sql = "select (case when a = 1 then 'one' else 'other' end) as c from t";
                // By default, a bracket around CASE takes its own line, and each level inside
                // indents five more spaces.
                Assert.StartsWith(Lines("SELECT", "     (", "          CASE", "               WHEN a = 1"), Format(sql));
                // With no breaks around "(" and its indentation off, CASE follows the bracket and
                // WHEN indents one level from it.
                Assert.StartsWith(Lines("SELECT", "     (CASE", "          WHEN a = 1"),
                    Format(sql, f => { f.setlinebreakBeforeOpenCaseBracket(false); f.setlinebreakAfterOpenCaseBracket(false); f.setindentCaseBracket(false); }));
            }

            [Fact]
            public void ProcedureBracketsFollowTheirOptions()
            {
                string sql = "create procedure p (@a int, @b int) as begin if (@a = 1 and @b = 2) select @a from t; end;";
                // The worked default for a procedure with setSmallSQLWidth(0). Every bracket, the
                // AND, each clause and the inner semicolon take their own lines, and the body
                // indents five spaces inside BEGIN.
                Assert.Equal(Lines("CREATE PROCEDURE p", "(", "     @a int,", "     @b int", ")", "AS", "BEGIN", "     IF", "     (", "          @a = 1", "          AND",
                    "          @b = 2", "     )", "     SELECT", "          @a", "     FROM", "          t", "     ;", "END", ";"), Format(sql, f => f.setSmallSQLWidth(0)));
                // With all procedure breaks off, the parameters follow "(" and the second
                // parameter aligns under the first at column 20, after "CREATE PROCEDURE p (". The
                // IF condition stays on one line.
                Assert.StartsWith(Lines("CREATE PROCEDURE p (@a int,", "                    @b int) AS", "BEGIN", "     IF (@a = 1 AND @b = 2)"),
                    Format(sql, f =>
                    {
                        f.setSPlinebreakBeforeParmBracket(false); f.setSPlinebreakAfterParmBracket(false); f.setSPlinebreakBeforeCloseParmBracket(false); f.setSPlinebreakAfterCloseParmBracket(false);
                        f.setSPlinebreakBeforeConditionBracket(false); f.setSPlinebreakAfterConditionBracket(false); f.setSPlinebreakBeforeCloseConditionBracket(false); f.setSPlinebreakBeforeAND(false); f.setSPlinebreakAfterAND(false); f.setSmallSQLWidth(0);
                    }));
            }

            [Fact]
            public void ShortGroupsAndFunctionCallsStayInline()
            {
                // Short bracketed groups and IN lists stay on one line by default.
                Assert.EndsWith(Lines("     (a = 1 OR b = 2)", "     AND c IN (1, 2, 3)"), Format("select a from t where (a = 1 or b = 2) and c in (1, 2, 3)"));
                // With a small width of 5, the same group is broken as the bracket break options
                // ask.
                Assert.EndsWith(Lines("     (", "          a    = 1", "          OR b = 2", "     )"),
                    Format("select a from t where (a = 1 or b = 2)", f => { f.setSmallSQLWidth(5); f.setLineBreakBeforeConditionBracket(true); f.setLinebreakAfterConditionBr(true); f.setLineBreakBeforeCloseConditionBracket(true); }));
            }
        }

        public class Case
        {
            private const string Sql = "select case when a = 1 and b = 2 then 'x' else 'z' end as c from t";

            [Fact]
            public void CaseBreaksFollowTheirOptions()
            {
                // By default, CASE sits at five spaces, WHEN at ten, and the AND, THEN and ELSE at
                // fifteen. END returns to CASE's column, followed by the alias.
                Assert.StartsWith(Lines("SELECT", "     CASE", "          WHEN a = 1", "               AND b = 2", "               THEN 'x'", "               ELSE 'z'", "     END AS c"), Format(Sql));
                // With WHEN and its AND kept on CASE's line and no extra indent for THEN and ELSE,
                // those two start at ten spaces.
                Assert.StartsWith(Lines("SELECT", "     CASE WHEN a = 1 AND b = 2", "          THEN 'x'", "          ELSE 'z'", "     END AS c"),
                    Format(Sql, f => { f.setLinebreakCaseWhen(false); f.setLinebreakCaseAndOr(false); f.setCASETHENIndention(false); f.setCASEELSEIndention(false); }));
                // setLinebreakCase(false) keeps the whole CASE expression and its alias on one
                // line.
                Assert.StartsWith(Lines("SELECT", "     CASE WHEN a = 1 AND b = 2 THEN 'x' ELSE 'z' END AS c"), Format(Sql, f => f.setLinebreakCase(false)));
            }
        }

        public class Concatenation
        {
            [Fact]
            public void ConcatenationBreaksBeforeOrAfter()
            {
                // The break goes before or after "||". setSmallSQLWidth(0) is set because a
                // statement this short would otherwise stay on one line.
                Assert.StartsWith(Lines("SELECT", "     a", "     || b"), Format("select a || b from t", f => { f.setLinebreakBeforeConcat(true); f.setSmallSQLWidth(0); }));
                Assert.StartsWith(Lines("SELECT", "     a ||", "     b"), Format("select a || b from t", f => { f.setLinebreakAfterConcat(true); f.setSmallSQLWidth(0); }));
            }
        }

        public class Comments
        {
            /// <summary>
            /// Holds two line comments, two empty lines before "from" and a block comment, so each
            /// test can follow one of them.
            /// </summary>
            private const string Sql = "select a, -- first\n  bb, -- second\n  c\n\n\nfrom t /* block */ where x = 1";

            [Fact]
            public void LineCommentsAlignAndEmptyLinesAreKept()
            {
                // Line comments are aligned to start at column 9, one space after the longer
                // "bb,". The two empty lines before FROM become one, and the block comment goes on
                // its own line.
                Assert.StartsWith(Lines("SELECT", "     a,  -- first", "     bb, -- second", "     c", "", "FROM", "     t", "     /* block */", "WHERE"), Format(Sql));
                // Between statements, a line comment and an empty line are kept as written.
                Assert.Equal(Lines("SELECT a FROM t;", "-- c", "", "SELECT b FROM u;"), Format("select a from t;\n-- c\n\nselect b from u;"));
            }

            [Fact]
            public void CommentsCanBeRemovedReplacedOrMoved()
            {
                // With comments suppressed, both kinds vanish, but the empty line before FROM
                // stays.
                Assert.StartsWith(Lines("SELECT", "     a,", "     bb,", "     c", "", "FROM", "     t", "WHERE"), Format(Sql, f => f.setSuppressComment(true)));
                Assert.StartsWith(Lines("SELECT", "     a, /* first */", "     bb, /* second */"), Format(Sql, f => { f.setReplaceComment(true); f.setLinebreakBeforeBlockComment(false); }));
                // A break before line comments puts each comment on its own line at the item's
                // level, ahead of the next item.
                Assert.StartsWith(Lines("SELECT", "     a,", "     -- first", "     bb,"), Format(Sql, f => f.setLinebreakBeforeLineComment(true)));
                // Without the break before block comments, the block comment stays after "t" on
                // the same line.
                Assert.Contains(Lines("     t /* block */", "WHERE"), Format(Sql, f => f.setLinebreakBeforeBlockComment(false)));
            }

            [Fact]
            public void EmptyLinesGoWhenNotWantedOrCopiedFromAProgram()
            {
                // setKeepEmptyLines(false) drops the empty line before FROM, and
                // setSourceSQL(true, "") has the same effect.
                Assert.Contains(Lines("     c", "FROM"), Format(Sql, f => f.setKeepEmptyLines(false)));
                Assert.Contains(Lines("     c", "FROM"), Format(Sql, f => f.setSourceSQL(true, "")));
            }

            [Fact]
            public void CommentsInBracketsTakeTheBracketsLevel()
            {
                string sql = "select a from t where b in (select b\n -- in the bracket\n from u)";
                // A comment inside a bracketed subquery indents to the level of the subquery's
                // keywords, ten spaces. With setIndentParaComment(false), it goes back to five.
                Assert.Contains(Lines("               b", "          -- in the bracket", "          FROM"), Format(sql));
                Assert.Contains(Lines("               b", "     -- in the bracket", "          FROM"), Format(sql, f => f.setIndentParaComment(false)));
                // Inside a subquery's column list, the comment also takes the keyword level of ten
                // spaces, five less than the columns around it.
                Assert.Contains(Lines("               a,", "          -- second column", "               b"), Format("select x from t where y in (select a,\n   -- second column\n   b from u where c = 1);"));
            }
        }

        public class Spaces
        {
            /// <summary>
            /// Has a function call with spaces inside its brackets, commas with uneven spaces, and
            /// operators written with no spaces or with two spaces on each side.
            /// </summary>
            private const string Sql = "select f( a ),b ,c from t where a=1 and b  <>  2";

            [Theory]
            [InlineData("unchangedSpaceComma", "f( a ),b ,c")]
            [InlineData("noSpacesAroundComma", "f( a ),b,c")]
            [InlineData("oneSpaceBeforeComma", "f( a ) ,b ,c")]
            [InlineData("oneSpaceAfterComma", "f( a ), b, c")]
            [InlineData("oneSpaceAroundComma", "f( a ) , b , c")]
            public void CommaSpaces(string choice, string list)
            {
                // Breaks after SELECT and after commas are off, so the list stays on one line and
                // only the spaces around commas differ. The spaces inside "f( a )" are left as
                // they are in every case.
                Assert.StartsWith("SELECT " + list + "\n", Format(Sql, f => { f.setCommaSpaces(choice); f.setLinebreakAfterComma(false); f.setLinebreakAfterSELECT(false); }));
            }

            [Theory]
            [InlineData("unchangedSpaceInsideBracket", "f( a ) x")]
            [InlineData("noSpacesAroundBracket", "f(a)x")]
            [InlineData("oneSpaceInsideBracket", "f( a ) x")]
            [InlineData("oneSpaceOutsideBracket", "f (a) x")]
            [InlineData("oneSpaceAroundBracket", "f ( a ) x")]
            public void BracketSpaces(string choice, string call)
            {
                // For this input, the unchanged and one-space-inside choices give the same text,
                // since the input already has one space inside. A small width of 80 keeps the
                // statement on one line.
                Assert.Equal("SELECT " + call + " FROM t", Format("select f( a ) x from t", f => { f.setBracketSpaces(choice); f.setSmallSQLWidth(80); }));
            }

            [Fact]
            public void OperatorSpacesAndRepeatedSpaces()
            {
                // Alignment is off in these asserts, so spacing alone decides the output. No
                // spaces gives "a=1" and "b<>2", and one space around gives "a = 1" and "b <> 2".
                Assert.EndsWith(Lines("     a=1", "     AND b<>2"), Format(Sql, f => { f.setEqualSpaces("noSpacesAroundEqual"); f.setAlignmentOperator(false); }));
                Assert.EndsWith(Lines("     a = 1", "     AND b <> 2"), Format(Sql, f => { f.setEqualSpaces("oneSpaceAroundEqual"); f.setAlignmentOperator(false); }));
                // Without suppressing repeated spaces, the two spaces on each side of "<>" stay.
                // By default they shrink to one, while "a=1" still has none.
                Assert.EndsWith(Lines("     a=1", "     AND b  <>  2"), Format(Sql, f => { f.setSuppressSpace(false); f.setAlignmentOperator(false); }));
                Assert.EndsWith(Lines("     a=1", "     AND b <> 2"), Format(Sql, f => f.setAlignmentOperator(false)));
                // One space around "=" also spaces the "+" in "(1+2)", and "f(x)" stays as
                // written.
                Assert.EndsWith(Lines("     f(x) = 2", "     AND bb = (1 + 2)", ";"), Format("select a from t where f(x)=2 and bb=(1+2);", f => { f.setEqualSpaces("oneSpaceAroundEqual"); f.setAlignmentOperator(false); }));
                // The N prefix of a string and the :: cast are not split by spaces.
                Assert.Equal("SELECT N'abc', x::int FROM t", Format("select N'abc', x::int from t", f => f.setSmallSQLWidth(80)));
            }
        }

        public class Aliases
        {
            private const string Sql = "select a as x, bbbbbb as y, c from t";

            [Fact]
            public void AsAlignsAfterTheLongestItemOrAtAFixedColumn()
            {
                // By default, AS is aligned one space after the longest item. "bbbbbb" ends at
                // column 10, so every AS starts at 12, and "a" is padded with six spaces.
                Assert.StartsWith(Lines("SELECT", "     a      AS x,", "     bbbbbb AS y,", "     c"), Format(Sql));
                Assert.StartsWith(Lines("SELECT", "     a AS x,", "     bbbbbb AS y,"), Format(Sql, f => f.setAlignmentAs(false)));
                // A fixed column counts from 1. With 16, every AS starts at index 15, after nine
                // spaces behind "a" and four behind "bbbbbb".
                Assert.StartsWith(Lines("SELECT", "     a         AS x,", "     bbbbbb    AS y,"), Format(Sql, f => f.setAlignmentPosition(true, 16)));
                // With column 7, index 6 would touch "a" and lies inside "bbbbbb", and the output
                // falls back to one space before each AS.
                Assert.StartsWith(Lines("SELECT", "     a AS x,", "     bbbbbb AS y,"), Format(Sql, f => f.setAlignmentPosition(true, 7)));
            }
        }

        public class Languages
        {
            /// <summary>
            /// The SQL literal holds a double quote and a backslash, the two characters the target
            /// languages escape differently.
            /// </summary>
            private const string Sql = "select a from t where s = 'x\"y\\z'";

            /// <summary>
            /// Wraps the output in code for the given language, using "v" as the variable name and
            /// a small width of 0 so every clause and item gets its own line.
            /// </summary>
            private static string FormatIn(string language, string sql = Sql) => Format(sql, f => { f.setFormatLanguage(language); f.setVariableName("v"); f.setSmallSQLWidth(0); });

            [Fact]
            public void LinesAreWrittenAndEscapedForTheLanguage()
            {
                // Each SQL line becomes one piece of code that ends with a space inside its
                // quotes. C# escapes " and \ with a backslash, while VB doubles the " and leaves \
                // alone.
                Assert.Equal(Lines("v.Append(\"SELECT \");", "v.Append(\"     a \");", "v.Append(\"FROM \");", "v.Append(\"     t \");", "v.Append(\"WHERE \");", "v.Append(\"     s = 'x\\\"y\\\\z' \");"),
                    FormatIn("C# StringBuilder(1)"));
                Assert.Equal(Lines("v = \"SELECT \" & _", "\"     a \" & _", "\"FROM \" & _", "\"     t \" & _", "\"WHERE \" & _", "\"     s = 'x\"\"y\\z' \""), FormatIn("VB String(1)"));
                // MSSQL builds the string in @v and doubles the single quotes of the literal.
                Assert.EndsWith(Lines("SET @v = @v + 'WHERE '", "SET @v = @v + '     s = ''x\"y\\z'' '"), FormatIn("MSSQL String"));
                // Java joins lines with a leading "+" and ends with ";". PHP appends with ".=",
                // and PowerBuilder writes the double quote as ~".
                Assert.Equal(Lines("String v = \"SELECT \"", "+ \"     a \"", "+ \"FROM \"", "+ \"     t \";"), FormatIn("Java String(1)", "select a from t"));
                Assert.Equal(Lines("$v = \"SELECT \";", "$v .= \"     a \";", "$v .= \"FROM \";", "$v .= \"     t \";"), FormatIn("PHP String(2)", "select a from t"));
                Assert.Equal(Lines("v = \"SELECT \"", "v = v + \"     a \"", "v = v + \"FROM \"", "v = v + \"     t ~\"x~\" \""), FormatIn("PowerBuilder", "select a from t \"x\""));
            }

            [Theory]
            [InlineData(2, "C# StringBuilder(1)")]
            [InlineData(14, "VB String(1)")]
            [InlineData(9, "MSSQL String")]
            public void CodeInTheSourceLanguageIsUnwrapped(int source, string language)
            {
                // Round trip: code produced for a language, read back with the matching
                // source-language number, formats to the same code. With no target language, it
                // formats to the plain formatted SQL.
                string code = FormatIn(language);
                Assert.Equal(code, Format(code, f => { f.setSourceSQLLanguage(source); f.setFormatLanguage(language); f.setVariableName("v"); f.setSmallSQLWidth(0); }));
                Assert.Equal(Format(Sql, f => f.setSmallSQLWidth(0)), Format(code, f => { f.setSourceSQLLanguage(source); f.setSmallSQLWidth(0); }));
            }

            [Fact]
            public void PlainSqlStaysPlainWhateverTheSourceLanguage()
            {
                // Plain SQL read with a source language set comes out the same as with none, and
                // double-quoted names keep their quotes and case.
                Assert.Equal(Format(Sql, f => f.setSourceSQLLanguage(0)), Format(Sql, f => f.setSourceSQLLanguage(2)));
                Assert.Equal("SELECT \"Name\" FROM t", Format("select \"Name\" from t"));
            }

            [Fact]
            public void TheJoinerMayEndALineOrStartTheNext()
            {
                // A string assignment split over two lines, with "+" ending the first line, is
                // unwrapped into the SQL it spells, which then formats like the plain query.
                Assert.Equal(Format("select a, b from t where x = 1"), Format("String q = \"select a, b \" +\n  \"from t where x = 1\";", f => f.setSourceSQLLanguage(7)));
            }
        }

        public class NoFormatRegions
        {
            [Fact]
            public void LinesBetweenTheMarkersAreCopiedUnchanged()
            {
                // Lines from the start marker comment to the end marker are copied as they are,
                // markers included, while the statements around them are formatted.
                string sql = "select a from t;\n\n-- off\nselect   b\n   from u;\n-- on\n\nselect c from v;";
                Assert.Equal(Lines("SELECT a FROM t;", "", "-- off", "select   b", "   from u;", "-- on", "", "SELECT c FROM v;"),
                    Format(sql, f => { f.setnoFormatWanted(true); f.setnoFormatStart("off"); f.setnoFormatEnd("on"); }));
                // Setting the markers without setnoFormatWanted(true) formats the region like any
                // other text.
                Assert.DoesNotContain("select   b", Format(sql, f => { f.setnoFormatStart("off"); f.setnoFormatEnd("on"); }));
            }
        }

        public class ErrorPaths
        {
            [Theory]
            [InlineData("select a from t where (a = 1 and (b = 2)")]
            [InlineData("select a) from t where b = 1)) and c = 2")]
            [InlineData("select a from t where b = 'never closed")]
            [InlineData("select a from t /* never closed")]
            [InlineData("select [never closed from t")]
            [InlineData("end end case ) ( begin when , ;;")]
            public void BrokenInputLosesNoText(string sql)
            {
                // Unbalanced brackets, unclosed strings, comments and brackets, and keywords in
                // nonsense order must all keep every character. The output is compared after
                // removing spaces and line breaks and ignoring case.
                string formatted = Format(sql, f => f.setSourceSQLLanguage(0));
                Assert.Equal(sql.Replace(" ", "").ToUpperInvariant(), formatted.Replace(" ", "").Replace("\n", "").ToUpperInvariant());
            }

            [Fact]
            public void EmptyInputGivesAnEmptyResult()
            {
                // Empty input and input made only of spaces, tabs and line breaks both give an
                // empty string.
                Assert.Equal("", Format(""));
                Assert.Equal("", Format(" \n\t\n"));
            }
        }
    }
}
