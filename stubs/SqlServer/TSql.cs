// Part of the SQL Server stand-in (see Program.cs): splits a T-SQL batch into statements and
// turns each into SQLite's SQL by general rules, for the T-SQL that LIBRARYPANEL, its schema
// script and LINQ to SQL send.
using System.Text.RegularExpressions;

static class TSql
{
    static readonly Regex Token = new Regex(@"\s+|--[^\n]*|/\*.*?\*/|N?'(?:[^']|'')*'|\[[^\]]*\]|\d+\.\d+|[@#$\w]+|<>|<=|>=|!=|.", RegexOptions.Singleline);

    static bool Is(string token, params string[] words) => words.Any(w => string.Equals(token, w, StringComparison.OrdinalIgnoreCase));

    public static string Name(string token) => token.Trim('[', ']', '"');

    /// <summary>The statements of a batch, as tokens: a new one starts at ';' or at a statement's
    /// first keyword outside parentheses (LINQ to SQL sends INSERT ... VALUES (...) SELECT ...).</summary>
    public static List<List<string>> Statements(string batch)
    {
        var all = new List<List<string>> { new List<string>() };
        int depth = 0;
        foreach (Match m in Token.Matches(batch))
        {
            string t = m.Value, prev = all[^1].LastOrDefault() ?? "";
            if (char.IsWhiteSpace(t[0]) || t.StartsWith("--") || t.StartsWith("/*")) continue;
            depth += t == "(" ? 1 : t == ")" ? -1 : 0;
            bool starts = depth == 0 && all[^1].Count > 0 && (Is(t, "INSERT", "UPDATE", "DELETE", "CREATE")
                || Is(t, "SELECT") && !Is(prev, "UNION", "ALL", "EXCEPT", "INTERSECT")
                   && !(Is(all[^1][0], "INSERT") && !all[^1].Any(x => Is(x, "VALUES"))));
            if (t == ";" || starts) all.Add(new List<string>());
            if (t != ";") all[^1].Add(t.StartsWith("N'") ? t.Substring(1) : t);
        }
        return all.Where(s => s.Count > 0).ToList();
    }

    /// <summary>SQLite's text of one statement. textColumn and textParameter tell which names hold
    /// strings, so that '+' between strings becomes '||'.</summary>
    public static string Translate(List<string> s, Func<string, bool> textColumn, Func<string, bool> textParameter)
    {
        var t = new List<string>();
        for (int i = 0; i < s.Count; i++)
        {
            if (Is(Name(s[i]), "dbo") && i + 1 < s.Count && s[i + 1] == ".") { i++; continue; }
            t.Add(Is(s[i], "ISNULL") ? "IFNULL" : Is(s[i], "SCOPE_IDENTITY") ? "last_insert_rowid"
                : s[i].StartsWith("[") ? "\"" + Name(s[i]) + "\"" : s[i]);
        }
        t = Convert(t);
        for (int i = t.FindIndex(x => Is(x, "IDENTITY")); i >= 0; i = t.FindIndex(i + 1, x => Is(x, "IDENTITY")))
        {
            // An identity column is SQLite's INTEGER PRIMARY KEY AUTOINCREMENT, which never
            // hands out a number again; its own PRIMARY KEY, later in the column, goes.
            t.RemoveRange(i, t[i + 1] == "(" ? 6 : 1);
            t.InsertRange(i, new[] { "PRIMARY", "KEY", "AUTOINCREMENT" });
            if (Is(t[i - 1], "int")) t[i - 1] = "INTEGER";
            for (int j = i + 3; j + 1 < t.Count && t[j] != "," && t[j] != ")"; j++)
                if (Is(t[j], "PRIMARY") && Is(t[j + 1], "KEY")) t.RemoveRange(j, 2);
        }
        for (int i = 1; i + 1 < t.Count; i++)
            if (t[i] == "+" && (Text(t, i - 1, textColumn, textParameter) || Text(t, i + 1, textColumn, textParameter))) t[i] = "||";
        return string.Join(" ", t);
    }

    static bool Text(List<string> t, int i, Func<string, bool> textColumn, Func<string, bool> textParameter)
    {
        string s = t[i];
        if (s.StartsWith("'")) return true;
        if (s.StartsWith("@")) return textParameter(s);
        if (s == ")") return Is(t[i - 1], "TEXT");
        if (Is(s, "CAST")) return Is(t[Close(t, i + 1) - 1], "TEXT");
        return textColumn(Name(s));
    }

    static int Close(List<string> t, int open)
    {
        for (int i = open, depth = 0; i < t.Count; i++)
            if ((depth += t[i] == "(" ? 1 : t[i] == ")" ? -1 : 0) == 0) return i;
        throw new InvalidOperationException("unbalanced parentheses");
    }

    /// <summary>CONVERT(type, x[, style]) becomes CAST(x AS type), with SQLite's type.</summary>
    static List<string> Convert(List<string> t)
    {
        int at = t.FindIndex(x => Is(x, "CONVERT"));
        if (at < 0 || at + 1 >= t.Count || t[at + 1] != "(") return t;
        int close = Close(t, at + 1), comma = at + 2;
        while (t[comma] != ",") comma = t[comma] == "(" ? Close(t, comma) + 1 : comma + 1;
        int end = comma + 1;
        while (end < close && t[end] != ",") end = t[end] == "(" ? Close(t, end) + 1 : end + 1;
        string type = t[at + 2].ToUpperInvariant();
        type = type.Contains("CHAR") || type.Contains("TEXT") || type.Contains("DATE") || type.Contains("TIME") ? "TEXT"
            : type.Contains("INT") || type == "BIT" ? "INTEGER" : "REAL";
        return t.Take(at).Concat(new[] { "CAST", "(" }).Concat(Convert(t.GetRange(comma + 1, end - comma - 1)))
            .Concat(new[] { "AS", type, ")" }).Concat(Convert(t.Skip(close + 1).ToList())).ToList();
    }
}
