// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace BelnoTor.ToolBase
{
    /// <summary>
    /// Expression text of the tools: result paths ("Tool.Result" or "Tool.Result[n]"), numbers,
    /// True/False, "text", parentheses and, from the weakest: || &amp;&amp; == != (or =)
    /// &lt; &lt;= &gt; &gt;= + - * / % and the prefixes ! - +. A missing operand counts as 0.
    /// Invalid text throws FormatException.
    /// </summary>
    internal class Expression
    {
        static readonly Regex Token = new Regex(
            @"\G\s*(?:(?<num>(?:\d+\.?\d*|\.\d+)(?:[eE][+-]?\d+)?(?![^\s&|=!<>+\-*/%()""]))" +
            @"|""(?<str>[^""]*)""|(?<op>&&|\|\||==|!=|<=|>=|[=<>!+\-*/%()])|(?<path>[^\s&|=!<>+\-*/%()""]+))");

        readonly List<KeyValuePair<string, string>> tokens = new List<KeyValuePair<string, string>>();
        readonly Dictionary<string, DvTsBase> toolInst;
        int pos;

        public Expression(string text, Dictionary<string, DvTsBase> toolInst)
        {
            this.toolInst = toolInst;
            text = text ?? "";
            int at = 0;
            while (text.Substring(at).Trim() != "")
            {
                Match m = Token.Match(text, at);
                if (!m.Success) throw new FormatException("Unexpected text at " + at + ": " + text);
                foreach (string kind in new[] { "num", "str", "op", "path" })
                    if (m.Groups[kind].Success) tokens.Add(new KeyValuePair<string, string>(kind, m.Groups[kind].Value));
                at = m.Index + m.Length;
            }
        }

        /// <summary>Text of the first path of the expression, or "" when it has none.</summary>
        public static string FirstPath(string text)
        {
            try
            {
                foreach (var t in new Expression(text, null).tokens)
                    if (t.Key == "path" && !IsLiteral(t.Value)) return t.Value;
            }
            catch (FormatException)
            {
            }
            return "";
        }

        /// <summary>A double, a bool or a string.</summary>
        public object Evaluate()
        {
            object value = Or();
            if (pos < tokens.Count) throw new FormatException("Unexpected " + tokens[pos].Value);
            return value;
        }

        static bool IsLiteral(string word)
        {
            bool b;
            double d;
            return bool.TryParse(word, out b) || double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        bool Take(params string[] ops)
        {
            if (pos < tokens.Count && tokens[pos].Key == "op" && Array.IndexOf(ops, tokens[pos].Value) >= 0)
            {
                pos++;
                return true;
            }
            return false;
        }

        string Op { get { return tokens[pos - 1].Value; } }

        object Or()
        {
            object left = And();
            while (Take("||"))
            {
                bool r = ValueConvert.ToBool(And());
                left = ValueConvert.ToBool(left) || r;
            }
            return left;
        }

        object And()
        {
            object left = Equality();
            while (Take("&&"))
            {
                bool r = ValueConvert.ToBool(Equality());
                left = ValueConvert.ToBool(left) && r;
            }
            return left;
        }

        object Equality()
        {
            object left = Compare();
            while (Take("==", "=", "!="))
            {
                bool not = Op == "!=";
                left = Equal(left, Compare()) != not;
            }
            return left;
        }

        static bool Equal(object a, object b)
        {
            double x, y;
            if (a is bool || b is bool) return ValueConvert.ToBool(a) == ValueConvert.ToBool(b);
            if (ValueConvert.TryDouble(a, out x) && ValueConvert.TryDouble(b, out y)) return x == y;
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        object Compare()
        {
            object left = Sum();
            while (Take("<", "<=", ">", ">="))
            {
                string op = Op;
                double x = Number(left), y = Number(Sum());
                left = op == "<" ? x < y : op == "<=" ? x <= y : op == ">" ? x > y : x >= y;
            }
            return left;
        }

        object Sum()
        {
            object left = Product();
            while (Take("+", "-"))
            {
                string op = Op;
                double y = Number(Product());
                left = op == "+" ? Number(left) + y : Number(left) - y;
            }
            return left;
        }

        object Product()
        {
            object left = Unary();
            while (Take("*", "/", "%"))
            {
                string op = Op;
                double x = Number(left), y = Number(Unary());
                left = op == "*" ? x * y : op == "/" ? x / y : x % y;
            }
            return left;
        }

        object Unary()
        {
            if (Take("!")) return !ValueConvert.ToBool(Unary());
            if (Take("-")) return -Number(Unary());
            if (Take("+")) return Number(Unary());
            return Primary();
        }

        object Primary()
        {
            if (pos >= tokens.Count || (tokens[pos].Key == "op" && tokens[pos].Value != "("))
                return 0.0;
            var t = tokens[pos++];
            switch (t.Key)
            {
                case "num":
                    return double.Parse(t.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
                case "str":
                    return t.Value;
                case "op":
                    object inner = Or();
                    if (!Take(")")) throw new FormatException("Missing )");
                    return inner;
                default:
                    bool b;
                    double d;
                    if (bool.TryParse(t.Value, out b)) return b;
                    if (double.TryParse(t.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
                    return Resolve(t.Value);
            }
        }

        object Resolve(string path)
        {
            var p = new PropertyPath(path);
            if (toolInst == null || !toolInst.ContainsKey(p.ToolName))
                throw new FormatException("Unknown tool in " + path);
            object value = p.ValueObj(toolInst);
            double d;
            if (value is bool || value is string) return value;
            return ValueConvert.TryDouble(value, out d) ? (object)d : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        static double Number(object value)
        {
            double d;
            if (value is bool) return (bool)value ? 1 : 0;
            if (ValueConvert.TryDouble(value, out d)) return d;
            throw new FormatException("Not a number: " + value);
        }
    }
}
