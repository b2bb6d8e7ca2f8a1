// Stand-in for the Jet SQL engine behind System.Data.OleDb (Microsoft.Jet.OLEDB.4.0 /
// Microsoft.ACE.OLEDB.12.0 on an .MDB): turns the Jet dialect the program sends into SQL that
// SQLite runs. Dates are kept as ISO text ('yyyy-MM-dd', with ' HH:mm:ss' when a time is given).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Data.OleDb
{
    /// <summary>
    /// Rewrites Jet SQL into SQLite SQL token by token, so only the constructs it rewrites (?
    /// parameters, the * in LIKE patterns, CREATE TABLE types, UPDATE with a JOIN, TOP, and text
    /// joined with +) change; anything else is handed to SQLite as written, so Jet syntax outside
    /// that list is read by SQLite's rules rather than Jet's.
    /// </summary>
    internal static class JetSql
    {
        #region Tokens

        private enum TokenKind { Space, Word, Number, Text, Date, Name, Param, Symbol }

        private class Token
        {
            public TokenKind Kind;
            public string Value;
            public Token(TokenKind kind, string value) { Kind = kind; Value = value; }
            public bool Is(string word) { return (Kind == TokenKind.Word || Kind == TokenKind.Symbol) && string.Equals(Value, word, StringComparison.OrdinalIgnoreCase); }
            public override string ToString() { return Value; }
        }

        private static List<Token> Tokenize(string sql)
        {
            List<Token> tokens = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                    tokens.Add(new Token(TokenKind.Space, sql.Substring(start, i - start)));
                }
                else if (c == '\'' || c == '"')
                {
                    // Jet takes both quotes for text; the doubled quote stands for one.
                    StringBuilder text = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == c)
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == c) { text.Append(c); i += 2; continue; }
                            i++;
                            break;
                        }
                        text.Append(sql[i++]);
                    }
                    tokens.Add(new Token(TokenKind.Text, "'" + text.ToString().Replace("'", "''") + "'"));
                }
                else if (c == '#')
                {
                    int end = sql.IndexOf('#', i + 1);
                    if (end < 0) throw new OleDbException("Syntax error in date in query expression '" + sql.Substring(i) + "'.");
                    tokens.Add(new Token(TokenKind.Date, "'" + JetDateToIso(sql.Substring(i + 1, end - i - 1)) + "'"));
                    i = end + 1;
                }
                else if (c == '[')
                {
                    int end = sql.IndexOf(']', i + 1);
                    // An unclosed [ takes the rest of the statement as the name in this stub,
                    // unlike Jet, which rejects the statement with an invalid-bracketing error.
                    if (end < 0) end = sql.Length - 1;
                    tokens.Add(new Token(TokenKind.Name, sql.Substring(i, end - i + 1)));
                    i = end + 1;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '$')) i++;
                    tokens.Add(new Token(TokenKind.Word, sql.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1])))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < sql.Length && (sql[i] == 'E' || sql[i] == 'e') && i + 1 < sql.Length && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < sql.Length && char.IsDigit(sql[i])) i++;
                    }
                    tokens.Add(new Token(TokenKind.Number, sql.Substring(start, i - start)));
                }
                else if (c == '?')
                {
                    tokens.Add(new Token(TokenKind.Param, "?"));
                    i++;
                }
                else
                {
                    string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||") { tokens.Add(new Token(TokenKind.Symbol, two)); i += 2; }
                    else { tokens.Add(new Token(TokenKind.Symbol, c.ToString())); i++; }
                }
            }
            return tokens;
        }

        /// <summary>A Jet date literal (between #) as ISO text. Jet reads it month first and falls back to day first.</summary>
        internal static string JetDateToIso(string literal)
        {
            string text = literal.Trim();
            string[] formats = { "M/d/yyyy", "M/d/yyyy H:m:s", "M/d/yyyy h:m:s tt", "M/d/yyyy H:m", "M-d-yyyy", "M-d-yyyy H:m:s", "yyyy-M-d", "yyyy-M-d H:m:s", "yyyy/M/d",
                                 "d/M/yyyy", "d/M/yyyy H:m:s", "d/M/yyyy h:m:s tt", "d/M/yyyy H:m", "d-M-yyyy", "d-M-yyyy H:m:s" };
            DateTime value;
            if (!DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value)
                && !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value))
                throw new OleDbException("Syntax error in date in query expression '#" + literal + "#'.");
            return ToIso(value);
        }

        internal static string ToIso(DateTime value)
        {
            return value.TimeOfDay == TimeSpan.Zero
                ? value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                : value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Translate

        /// <summary>The Jet statement as SQLite SQL; the ? parameters become @p0, @p1, … in order.</summary>
        public static string Translate(string sql)
        {
            List<Token> tokens = Tokenize(sql);

            int parameter = 0;
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].Kind == TokenKind.Param) tokens[i] = new Token(TokenKind.Word, "@p" + parameter++);
                // Jet's * wildcard in a LIKE pattern.
                if (tokens[i].Is("LIKE"))
                {
                    int next = NextSolid(tokens, i + 1);
                    if (next >= 0 && tokens[next].Kind == TokenKind.Text) tokens[next].Value = tokens[next].Value.Replace('*', '%');
                }
            }

            int first = NextSolid(tokens, 0);
            if (first >= 0 && tokens[first].Is("CREATE")) tokens = CreateTable(tokens);
            if (first >= 0 && tokens[first].Is("UPDATE")) tokens = UpdateJoin(tokens, first);
            tokens = Top(tokens);

            List<object> tree = Nest(tokens, 0, out int _);
            bool isText;
            return Emit(tree, out isText);
        }

        private static int NextSolid(List<Token> tokens, int from)
        {
            for (int i = from; i < tokens.Count; i++) if (tokens[i].Kind != TokenKind.Space) return i;
            return -1;
        }

        /// <summary>Jet column types in CREATE TABLE; COUNTER becomes SQLite's autonumber, text compares without case.</summary>
        private static List<Token> CreateTable(List<Token> tokens)
        {
            List<Token> result = new List<Token>();
            int depth = 0;
            int wordsInColumn = 0;
            for (int i = 0; i < tokens.Count; i++)
            {
                Token t = tokens[i];
                if (t.Is("(")) { depth++; if (depth == 1) { wordsInColumn = 0; result.Add(t); continue; } }
                if (t.Is(")")) depth--;
                if (depth == 1 && t.Is(",")) wordsInColumn = 0;
                if (depth == 1 && (t.Kind == TokenKind.Word || t.Kind == TokenKind.Name))
                {
                    wordsInColumn++;
                    if (wordsInColumn == 2)
                    {
                        string type = t.Value.ToUpperInvariant();
                        // A length in brackets after the type, e.g. TEXT(10), is dropped.
                        int next = NextSolid(tokens, i + 1);
                        // Dropping the bracket means a declared field size is not kept, so longer
                        // text is stored without error, unlike Jet, which refuses text longer than
                        // the field size; a COUNTER(seed, increment) also loses its seed and step
                        // here, while Jet starts and steps the numbering by them.
                        if (next >= 0 && tokens[next].Is("("))
                        {
                            int close = next;
                            while (close < tokens.Count && !tokens[close].Is(")")) close++;
                            i = close;
                        }
                        result.Add(new Token(TokenKind.Word, JetType(type)));
                        continue;
                    }
                }
                result.Add(t);
            }
            return result;
        }

        private static string JetType(string type)
        {
            switch (type)
            {
                case "COUNTER":
                // In Jet, a COUNTER column is only an autonumber and becomes a key only when
                // declared one. Here it always becomes the table's primary key, and SQLite allows
                // only one primary key per table.
                case "AUTOINCREMENT": return "INTEGER PRIMARY KEY AUTOINCREMENT";
                case "TEXT":
                case "CHAR":
                case "VARCHAR":
                case "MEMO":
                case "LONGTEXT":
                case "STRING": return "TEXT COLLATE NOCASE";
                case "NUMBER":
                case "DOUBLE":
                case "FLOAT":
                case "SINGLE":
                case "REAL": return "DOUBLE";
                case "LONG":
                case "INTEGER":
                case "INT":
                case "SHORT":
                case "SMALLINT":
                case "BYTE":
                case "YESNO":
                case "BIT": return "INT";
                case "CURRENCY":
                case "MONEY": return "CURRENCY";
                case "DATETIME":
                case "DATE": return "DATETIME";
                case "OLEOBJECT":
                case "LONGBINARY":
                case "BINARY": return "BLOB";
                // An unknown type name is passed through, and SQLite accepts any type name,
                // whereas Jet rejects a column type it does not know.
                default: return type;
            }
        }

        /// <summary>UPDATE a INNER JOIN b ON c SET … [WHERE w] → UPDATE a SET … FROM b WHERE (c) [AND (w)].</summary>
        private static List<Token> UpdateJoin(List<Token> tokens, int first)
        {
            int target = NextSolid(tokens, first + 1);
            int join = -1, on = -1, set = -1, where = -1;
            int depth = 0;
            for (int i = target + 1; i < tokens.Count; i++)
            {
                if (tokens[i].Is("(")) depth++;
                else if (tokens[i].Is(")")) depth--;
                else if (depth == 0)
                {
                    if (join < 0 && set < 0 && (tokens[i].Is("INNER") || tokens[i].Is("JOIN"))) join = i;
                    else if (on < 0 && join >= 0 && set < 0 && tokens[i].Is("ON")) on = i;
                    else if (set < 0 && tokens[i].Is("SET")) set = i;
                    else if (where < 0 && set >= 0 && tokens[i].Is("WHERE")) where = i;
                }
            }
            if (join < 0 || on < 0 || set < 0) return tokens;

            int joined = join;
            if (tokens[joined].Is("INNER")) joined = NextSolid(tokens, joined + 1);
            List<Token> result = new List<Token>();
            result.AddRange(tokens.GetRange(0, target + 1));
            result.Add(new Token(TokenKind.Space, " "));
            // The column on the left of each assignment is named without its table in SQLite.
            List<Token> assignments = tokens.GetRange(set, (where < 0 ? tokens.Count : where) - set);
            bool column = false;
            int level = 0;
            for (int i = 0; i < assignments.Count; i++)
            {
                Token t = assignments[i];
                if (t.Is("(")) level++;
                if (t.Is(")")) level--;
                if (column && (t.Kind == TokenKind.Word || t.Kind == TokenKind.Name) && i + 1 < assignments.Count && assignments[i + 1].Is("."))
                {
                    i++;
                    continue;
                }
                if (t.Kind != TokenKind.Space) column = t.Is("SET") || (level == 0 && t.Is(","));
                result.Add(t);
            }
            result.Add(new Token(TokenKind.Space, " "));
            result.Add(new Token(TokenKind.Word, "FROM"));
            result.AddRange(tokens.GetRange(joined + 1, on - joined - 1));
            result.Add(new Token(TokenKind.Word, "WHERE"));
            result.Add(new Token(TokenKind.Symbol, "("));
            result.AddRange(tokens.GetRange(on + 1, set - on - 1));
            result.Add(new Token(TokenKind.Symbol, ")"));
            if (where >= 0)
            {
                result.Add(new Token(TokenKind.Space, " "));
                result.Add(new Token(TokenKind.Word, "AND"));
                result.Add(new Token(TokenKind.Symbol, "("));
                result.AddRange(tokens.GetRange(where + 1, tokens.Count - where - 1));
                result.Add(new Token(TokenKind.Symbol, ")"));
            }
            return result;
        }

        /// <summary>SELECT [DISTINCT] TOP n … → SELECT [DISTINCT] … LIMIT n, at the end of that SELECT's level.</summary>
        private static List<Token> Top(List<Token> tokens)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                if (!tokens[i].Is("TOP")) continue;
                int number = NextSolid(tokens, i + 1);
                if (number < 0 || tokens[number].Kind != TokenKind.Number) continue;
                string limit = tokens[number].Value;
                tokens.RemoveRange(i, number - i + 1);
                int depth = 0;
                int end = i;
                for (; end < tokens.Count; end++)
                {
                    if (tokens[end].Is("(")) depth++;
                    else if (tokens[end].Is(")")) { if (depth == 0) break; depth--; }
                    else if (depth == 0 && tokens[end].Is(";")) break;
                }
                // LIMIT n gives exactly n rows, whereas Jet's TOP n with ORDER BY also returns any
                // rows tied with the last one, so Jet can return more. TOP n PERCENT is not
                // handled: the PERCENT word stays in the select list, and no share of the rows is
                // taken.
                tokens.Insert(end, new Token(TokenKind.Word, " LIMIT " + limit + " "));
            }
            return tokens;
        }

        #endregion

        #region Text joined with +

        // Words that end an expression; everything else that is a word is a value or a function.
        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "DISTINCT", "FROM", "WHERE", "AND", "OR", "NOT", "AS", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER",
            "ORDER", "BY", "GROUP", "HAVING", "ASC", "DESC", "SET", "VALUES", "INSERT", "INTO", "UPDATE", "DELETE", "CREATE",
            "TABLE", "DROP", "IN", "IS", "LIKE", "BETWEEN", "CASE", "WHEN", "THEN", "ELSE", "END", "UNION", "ALL", "LIMIT",
            "EXISTS", "DEFAULT", "PRIMARY", "KEY", "COLLATE", "NOCASE"
        };

        // Jet functions that give text.
        private static readonly HashSet<string> TextFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "FORMAT", "CSTR", "UCASE", "LCASE", "UPPER", "LOWER", "MID", "LEFT", "RIGHT", "TRIM", "LTRIM", "RTRIM", "STR", "REPLACE", "SUBSTR"
        };

        /// <summary>Tokens grouped by brackets: a nested List&lt;object&gt; for each ( … ).</summary>
        private static List<object> Nest(List<Token> tokens, int from, out int next)
        {
            List<object> nodes = new List<object>();
            int i = from;
            while (i < tokens.Count)
            {
                Token t = tokens[i];
                if (t.Is("("))
                {
                    int after;
                    nodes.Add(Nest(tokens, i + 1, out after));
                    i = after;
                    continue;
                }
                if (t.Is(")")) { next = i + 1; return nodes; }
                nodes.Add(t);
                i++;
            }
            next = i;
            return nodes;
        }

        private static bool IsOperand(object node)
        {
            if (node is List<object>) return true;
            Token t = (Token)node;
            switch (t.Kind)
            {
                case TokenKind.Text:
                case TokenKind.Date:
                case TokenKind.Number:
                case TokenKind.Name: return true;
                case TokenKind.Word: return !Keywords.Contains(t.Value);
                default: return false;
            }
        }

        private class Term
        {
            public string Sql;
            public bool IsText;
            public bool IsNumber;
            public bool Compound;
        }

        /// <summary>One operand: value, name.name, function(…), (…), with any * or / after it.</summary>
        private static Term ReadTerm(List<object> nodes, ref int i)
        {
            StringBuilder sql = new StringBuilder();
            Term term = new Term();
            int parts = 0;
            while (true)
            {
                int start = i;
                while (i < nodes.Count && nodes[i] is Token && (((Token)nodes[i]).Is("+") || ((Token)nodes[i]).Is("-"))) { sql.Append(nodes[i]); i++; term.Compound = true; }
                if (i >= nodes.Count || !IsOperand(nodes[i])) { i = start; break; }
                bool text = false, number = false;
                if (nodes[i] is List<object>)
                {
                    bool innerText;
                    sql.Append("(").Append(Emit((List<object>)nodes[i], out innerText)).Append(")");
                    text = innerText;
                    i++;
                }
                else
                {
                    Token t = (Token)nodes[i];
                    sql.Append(t.Value);
                    text = t.Kind == TokenKind.Text;
                    number = t.Kind == TokenKind.Number;
                    i++;
                    // name.name
                    while (i + 1 < nodes.Count && nodes[i] is Token && ((Token)nodes[i]).Is(".") && nodes[i + 1] is Token)
                    {
                        sql.Append(".").Append(((Token)nodes[i + 1]).Value);
                        i += 2;
                    }
                    // function(…)
                    int call = i;
                    while (call < nodes.Count && nodes[call] is Token && ((Token)nodes[call]).Kind == TokenKind.Space) call++;
                    if (t.Kind == TokenKind.Word && call < nodes.Count && nodes[call] is List<object>)
                    {
                        bool ignored;
                        sql.Append("(").Append(Emit((List<object>)nodes[call], out ignored)).Append(")");
                        text = TextFunctions.Contains(t.Value);
                        i = call + 1;
                    }
                }
                parts++;
                term.IsText = text;
                term.IsNumber = number;
                // * or / joins the next operand to this one.
                int op = SkipSpace(nodes, i);
                if (op < nodes.Count && nodes[op] is Token && (((Token)nodes[op]).Is("*") || ((Token)nodes[op]).Is("/")))
                {
                    int operand = SkipSpace(nodes, op + 1);
                    if (operand < nodes.Count && IsOperand(nodes[operand]))
                    {
                        for (int k = i; k < operand; k++) sql.Append(nodes[k]);
                        i = operand;
                        term.Compound = true;
                        continue;
                    }
                }
                break;
            }
            if (parts == 0) return null;
            if (parts > 1) { term.IsText = false; term.IsNumber = false; }
            term.Sql = sql.ToString();
            return term;
        }

        private static int SkipSpace(List<object> nodes, int i)
        {
            while (i < nodes.Count && nodes[i] is Token && ((Token)nodes[i]).Kind == TokenKind.Space) i++;
            return i;
        }

        /// <summary>
        /// The nodes as SQL. In a chain a + b - c …, a + that has text on one side (and no bare number on the
        /// other) joins text as in Jet and becomes ||; the rest stays arithmetic. isText: the whole is one text chain.
        /// </summary>
        private static string Emit(List<object> nodes, out bool isText)
        {
            StringBuilder sql = new StringBuilder();
            isText = false;
            int chains = 0, others = 0;
            int i = 0;
            while (i < nodes.Count)
            {
                object node = nodes[i];
                if (node is Token && ((Token)node).Kind == TokenKind.Space) { sql.Append(node); i++; continue; }
                int start = i;
                Term first = IsOperand(node) ? ReadTerm(nodes, ref i) : null;
                if (first == null)
                {
                    i = start;
                    if (node is List<object>)
                    {
                        bool ignored;
                        sql.Append("(").Append(Emit((List<object>)node, out ignored)).Append(")");
                    }
                    else sql.Append(node);
                    i++;
                    others++;
                    continue;
                }

                string accumulated = first.Sql;
                bool accText = first.IsText, accNumber = first.IsNumber, accArithmetic = first.Compound;
                while (true)
                {
                    int op = SkipSpace(nodes, i);
                    // Only + and - continue a chain, so Jet's & operator is passed to SQLite
                    // unchanged. There it is a bitwise AND, whereas in Jet & joins values as text
                    // and treats Null as empty text.
                    if (op >= nodes.Count || !(nodes[op] is Token) || !(((Token)nodes[op]).Is("+") || ((Token)nodes[op]).Is("-"))) break;
                    int operandAt = SkipSpace(nodes, op + 1);
                    int after = operandAt;
                    Term operand = operandAt < nodes.Count && IsOperand(nodes[operandAt]) ? ReadTerm(nodes, ref after) : null;
                    if (operand == null) break;
                    string space = Concat(nodes, i, op);
                    string space2 = Concat(nodes, op + 1, operandAt);
                    bool join = ((Token)nodes[op]).Is("+")
                                && ((accText && !operand.IsNumber) || (operand.IsText && !accNumber));
                    if (join)
                    {
                        accumulated = (accArithmetic ? "(" + accumulated + ")" : accumulated) + space + "||" + space2
                                      + (operand.Compound ? "(" + operand.Sql + ")" : operand.Sql);
                        accText = true;
                        accArithmetic = false;
                    }
                    else
                    {
                        accumulated = accumulated + space + ((Token)nodes[op]).Value + space2 + operand.Sql;
                        accText = false;
                        accArithmetic = true;
                    }
                    accNumber = false;
                    i = after;
                }
                sql.Append(accumulated);
                chains++;
                isText = accText;
            }
            if (chains != 1 || others != 0) isText = false;
            return sql.ToString();
        }

        private static string Concat(List<object> nodes, int from, int to)
        {
            StringBuilder sb = new StringBuilder();
            for (int k = from; k < to; k++) sb.Append(nodes[k]);
            return sb.ToString();
        }

        #endregion
    }
}
