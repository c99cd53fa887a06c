// Stand-in for System.Data.OleDb over SQLite: turns the Access/Jet SQL the project sends (and the
// few SQL Server idioms some of its code sends to the same databases) into SQLite SQL.
// SQLite already takes `?` parameters, [bracketed names], LIKE '%x%', joins, COUNT(*) and the rest,
// so only what it rejects is rewritten; string literals and [names] are never touched.
// Access compares text case-insensitively: the schema scripts declare text columns COLLATE NOCASE
// (and SQLite's LIKE is case-insensitive already).
using System.Collections.Generic;
using System.Text.RegularExpressions;

internal static class JetSql
{
    const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

    // 'literals' (with '' inside) and [names] are masked while the rules run.
    static readonly Regex Masked = new Regex(@"'(?:[^']|'')*'|\[[^\]]*\]", RegexOptions.CultureInvariant);
    static readonly Regex Mark = new Regex("\u0001(\\d+)\u0002", RegexOptions.CultureInvariant);

    static readonly KeyValuePair<Regex, string>[] Rules =
    {
        // SQL Server batch "insert ... values (...) SELECT @@IDENTITY AS 'Identity'" (BellaLio) -> two statements
        Rule(@"(?<=[^;\s])\s+(select\s+)@@identity\b", "; $1last_insert_rowid()"),
        Rule(@"@@identity\b", "last_insert_rowid()"),
        // GETDATE() / Now() -> local date and time, Date() -> today at midnight (read back as DateTime)
        Rule(@"\b(?:getdate|now)\s*\(\s*\)", "datetime('now','localtime')"),
        Rule(@"\bdate\s*\(\s*\)", "datetime('now','localtime','start of day')"),
        // "delete * from T" and "delete T where ..." -> "delete from T ..."
        Rule(@"^(\s*delete)\s+\*\s+from\b", "$1 from"),
        Rule(@"^(\s*delete)\s+(?!from\b)([^\s(]+)\s+where\b", "$1 from $2 where"),
        // SQL Server table list (EPSingleOnline) -> SQLite's
        Rule(@"\bfrom\s+sysobjects\b", "from (select name, 'U' as xtype from sqlite_master where type = 'table')"),
        // "alter table T add constraint [PK] primary key (a,b)" -> unique index
        Rule(@"^\s*alter\s+table\s+(\S+)\s+add\s+constraint\s+(\S+)\s+primary\s+key\s*(\([^)]*\))",
             "create unique index $2 on $1 $3"),
        // "alter table T alter column C varchar(30)": SQLite does not enforce declared types or lengths -> no-op
        Rule(@"^\s*alter\s+table\s+\S+\s+alter\s+column\b[^;]*", "select 0 where 0"),
    };

    static readonly Regex Top = new Regex(@"\bselect\s+(distinct\s+)?top\s+(\d+)\s+", I);

    static KeyValuePair<Regex, string> Rule(string pattern, string replacement)
    {
        return new KeyValuePair<Regex, string>(new Regex(pattern, I), replacement);
    }

    /// <summary>Returns SQLite SQL for <paramref name="sql"/>; <paramref name="marks"/> is the number of `?` in it.</summary>
    public static string Translate(string sql, out int marks)
    {
        var saved = new List<string>();
        string s = Masked.Replace(sql, m => { saved.Add(m.Value); return "\u0001" + (saved.Count - 1) + "\u0002"; });
        foreach (var rule in Rules)
            s = rule.Key.Replace(s, rule.Value);
        s = TopToLimit(s);
        marks = 0;
        foreach (char c in s)
            if (c == '?') marks++;
        return Mark.Replace(s, m => saved[int.Parse(m.Groups[1].Value)]);
    }

    // "select [distinct] top n ..." -> "select [distinct] ... limit n", the limit going to the end of
    // that select (its closing parenthesis, a ';' or the end of the text).
    static string TopToLimit(string s)
    {
        for (Match m = Top.Match(s); m.Success; m = Top.Match(s))
        {
            int from = m.Index + m.Length, end = from, depth = 0;
            for (; end < s.Length; end++)
            {
                char c = s[end];
                if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) break;
                else if (c == ';' && depth == 0) break;
            }
            s = s.Substring(0, m.Index) + "select " + m.Groups[1].Value + s.Substring(from, end - from).TrimEnd()
                + " limit " + m.Groups[2].Value + s.Substring(end);
        }
        return s;
    }
}
