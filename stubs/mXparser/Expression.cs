// Replacement for MathParser.org-mXparser (Expression): a small recursive-descent evaluator with mXparser's
// meanings for numbers, pi, e, + - * / # (mod) ^ (power, right-assoc, above unary minus), parentheses,
// comparisons = <> ~= < > <= >=, & | ~ (not), and the functions sin cos tan asin acos atan sinh cosh tanh
// exp ln lg log10 log2 log(base, x) sqrt abs sgn floor ceil round(x, places) mod min max if(cond, a, b).
// Names are case-sensitive; anything else is a syntax error, and calculate() then gives NaN.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace org.mariuszgromada.math.mxparser
{
	/// <summary>
	/// calculate and checkSyntax each parse the whole string again from position zero into a tree
	/// of closures, one method per precedence level from Or down to Primary. A FormatException
	/// anywhere, or text left over after the tree, makes Parse give null, so calculate gives NaN
	/// and checkSyntax false.
	/// </summary>
	public class Expression
	{
		private static readonly Dictionary<string, Tuple<int, int, Func<double[], double>>> s_dicFunctions = new Dictionary<string, Tuple<int, int, Func<double[], double>>>
		{
			{ "sin", F(1, 1, a => Math.Sin(a[0])) }, { "cos", F(1, 1, a => Math.Cos(a[0])) }, { "tan", F(1, 1, a => Math.Tan(a[0])) },
			{ "asin", F(1, 1, a => Math.Asin(a[0])) }, { "acos", F(1, 1, a => Math.Acos(a[0])) }, { "atan", F(1, 1, a => Math.Atan(a[0])) },
			{ "sinh", F(1, 1, a => Math.Sinh(a[0])) }, { "cosh", F(1, 1, a => Math.Cosh(a[0])) }, { "tanh", F(1, 1, a => Math.Tanh(a[0])) },
			{ "exp", F(1, 1, a => Math.Exp(a[0])) }, { "ln", F(1, 1, a => Math.Log(a[0])) }, { "lg", F(1, 1, a => Math.Log10(a[0])) },
			{ "log10", F(1, 1, a => Math.Log10(a[0])) }, { "log2", F(1, 1, a => Math.Log(a[0], 2)) }, { "log", F(2, 2, a => Math.Log(a[1], a[0])) },
			{ "sqrt", F(1, 1, a => Math.Sqrt(a[0])) }, { "abs", F(1, 1, a => Math.Abs(a[0])) }, { "sgn", F(1, 1, a => double.IsNaN(a[0]) ? double.NaN : Math.Sign(a[0])) },
			{ "floor", F(1, 1, a => Math.Floor(a[0])) }, { "ceil", F(1, 1, a => Math.Ceiling(a[0])) },
			{ "round", F(2, 2, a => double.IsNaN(a[1]) || a[1] < 0 || a[1] > 15 ? double.NaN : Math.Round(a[0], (int)a[1], MidpointRounding.AwayFromZero)) },
			{ "mod", F(2, 2, a => Mod(a[0], a[1])) }, { "min", F(1, int.MaxValue, a => a.Min()) }, { "max", F(1, int.MaxValue, a => a.Max()) },
			{ "if", F(3, 3, a => double.IsNaN(a[0]) ? double.NaN : a[0] != 0 ? a[1] : a[2]) },
		};

		private readonly string m_strExpr;
		private int m_iPos;

		public Expression(string expressionString)
		{
			m_strExpr = expressionString ?? string.Empty;
		}

		public bool checkSyntax() => Parse() != null;

		public double calculate() => Parse()?.Invoke() ?? double.NaN;

		private static Tuple<int, int, Func<double[], double>> F(int iMin, int iMax, Func<double[], double> oFunc) => Tuple.Create(iMin, iMax, oFunc);

		private static double Mod(double a, double b) => b == 0 ? double.NaN : a % b;

		private static double Bool(bool b) => b ? 1 : 0;

		private Func<double> Parse()
		{
			try
			{
				m_iPos = 0;
				Func<double> oTree = Or();
				Skip();
				return m_iPos == m_strExpr.Length ? oTree : null;
			}
			catch (FormatException)
			{
				return null;
			}
		}

		private void Skip()
		{
			while (m_iPos < m_strExpr.Length && char.IsWhiteSpace(m_strExpr[m_iPos])) m_iPos++;
		}

		private bool Eat(string strToken)
		{
			Skip();
			if (string.CompareOrdinal(m_strExpr, m_iPos, strToken, 0, strToken.Length) != 0) return false;
			m_iPos += strToken.Length;
			return true;
		}

		// Binary operators of one level: the first token in arrOps that matches is taken (longer ones listed first).
		private Func<double> Binary(Func<Func<double>> oNext, string[] arrOps, Func<string, double, double, double> oApply)
		{
			Func<double> oLeft = oNext();
			for (string strOp; (strOp = arrOps.FirstOrDefault(Eat)) != null;)
			{
				Func<double> l = oLeft, r = oNext();
				string o = strOp;
				oLeft = () => oApply(o, l(), r());
			}
			return oLeft;
		}

		private Func<double> Or() => Binary(And, new[] { "||", "|" }, (o, a, b) => double.IsNaN(a) || double.IsNaN(b) ? double.NaN : Bool(a != 0 || b != 0));

		private Func<double> And() => Binary(Compare, new[] { "&&", "&" }, (o, a, b) => double.IsNaN(a) || double.IsNaN(b) ? double.NaN : Bool(a != 0 && b != 0));

		private Func<double> Compare() => Binary(Add, new[] { "<>", "~=", "!=", "<=", ">=", "==", "=", "<", ">" }, (o, a, b) =>
			double.IsNaN(a) || double.IsNaN(b) ? double.NaN
			: o == "<=" ? Bool(a <= b) : o == ">=" ? Bool(a >= b) : o == "<" ? Bool(a < b) : o == ">" ? Bool(a > b)
			: o == "=" || o == "==" ? Bool(a == b) : Bool(a != b));

		private Func<double> Add() => Binary(Mul, new[] { "+", "-" }, (o, a, b) => o == "+" ? a + b : a - b);

		private Func<double> Mul() => Binary(Unary, new[] { "*", "/", "#" }, (o, a, b) => o == "*" ? a * b : o == "#" ? Mod(a, b) : b == 0 ? double.NaN : a / b);

		private Func<double> Unary()
		{
			if (Eat("-")) { Func<double> x = Unary(); return () => -x(); }
			if (Eat("+")) return Unary();
			if (Eat("~")) { Func<double> x = Unary(); return () => double.IsNaN(x()) ? double.NaN : Bool(x() == 0); }
			return Power();
		}

		// a^b^c is a^(b^c); -2^2 is -(2^2); the exponent may carry its own sign.
		private Func<double> Power()
		{
			Func<double> oBase = Primary();
			if (!Eat("^")) return oBase;
			Func<double> oExp = Unary();
			return () => Math.Pow(oBase(), oExp());
		}

		private Func<double> Primary()
		{
			Skip();
			Match oNum = Regex.Match(m_strExpr.Substring(m_iPos), @"^(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?");
			if (oNum.Success)
			{
				m_iPos += oNum.Length;
				double d = double.Parse(oNum.Value, CultureInfo.InvariantCulture);
				return () => d;
			}
			if (Eat("("))
			{
				Func<double> oInner = Or();
				if (!Eat(")")) throw new FormatException();
				return oInner;
			}
			Match oName = Regex.Match(m_strExpr.Substring(m_iPos), @"^[A-Za-z_]\w*");
			if (!oName.Success) throw new FormatException();
			m_iPos += oName.Length;
			if (oName.Value == "pi") return () => Math.PI;
			if (oName.Value == "e") return () => Math.E;
			if (!s_dicFunctions.TryGetValue(oName.Value, out var oFunc) || !Eat("(")) throw new FormatException();
			var listArgs = new List<Func<double>> { Or() };
			while (Eat(",")) listArgs.Add(Or());
			if (!Eat(")") || listArgs.Count < oFunc.Item1 || listArgs.Count > oFunc.Item2) throw new FormatException();
			return () => oFunc.Item3(listArgs.Select(a => a()).ToArray());
		}
	}
}
