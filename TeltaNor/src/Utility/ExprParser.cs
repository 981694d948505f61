using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using org.mariuszgromada.math.mxparser;

namespace TeltaNor.Utility
{
    /// <summary>
    /// Utility class for expression parsing.
    /// </summary>
    public class ExprParser
    {
        #region properties and fields

        public string ExprString { get; set; } = string.Empty;

        #endregion properties and fields

        #region ctor

        public ExprParser() { }

        public ExprParser(string strExprString)
        {
            ExprString = strExprString;
        }

        #endregion ctor

        #region methods

        /// <summary>
        /// Excute expression calculation.
        /// The expression must be parsed before being calculated,
        /// otherwise any variables will corrupt the calculation.
        /// </summary>
        /// <returns></returns>
        public double Calculate()
        {
            // NaN is the result whenever validation or the syntax check fails, or mXparser throws,
            // so callers must test with double.IsNaN rather than compare against a sentinel.
            double dbResult = double.NaN;
            try
            {
                Expression oExpression = new Expression(ExprString);
                // Validate runs first and may rewrite ExprString by trimming leading '+'; the
                // Expression was built before that, so it still holds the untrimmed text.
                if (Validate() && oExpression.checkSyntax())
                {
                    dbResult = oExpression.calculate();
                }
            }
            catch (Exception oEx)
            {
                dbResult = double.NaN;
                App.Logger.LogException(oEx);
            }
            return dbResult;
        }

        public void CalculateExprObject(IExprParsable oObject)
        {
            if (oObject != null)
            {
                // The object always receives a value, which is NaN when the expression could not
                // be calculated.
                oObject.ExprOnCalculate(Calculate());
            }
        }

        /// <summary>
        /// Validate the expression if the calculation would cause any exception.
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // If any string in this collection found at the beginning of the expression,
            // the calculation would cause exception.
            string[] arrHeadStrings = new string[2] {
                "*", "/" };

            // If any string in this collection found at the end of the expression,
            // the calculation would cause exception.
            string[] arrTailStrings = new string[4] {
                "+", "-", "*", "/" };

            // The plus operator at the beginning can be ignored.
            ExprString = ExprString.TrimStart('+');

            // Only a leading '*' or '/' is rejected here; a leading '-' is left for mXparser as a
            // unary minus.
            foreach (string strHead in arrHeadStrings)
            {
                if (ExprString.StartsWith(strHead))
                {
                    return false;
                }
            }

            foreach (string strTail in arrTailStrings)
            {
                if (ExprString.EndsWith(strTail))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Parse the expression and replace the expression segment by value assigned by cooresponding object.
        /// The parsing core work is proceeded differently depends on which type of expression is required.
        /// The result is assigned as part of expression.
        /// The expression can include more than one type of expression, so the parsing goes one by one through the expression.
        /// </summary>
        public void ParseExprObject(IExprParsable oObject)
        {
            // Any exception restores this copy, so a half-replaced expression never survives a
            // failed parse.
            string strBackup = ExprString;
            try
            {
                if (oObject != null)
                {
                    // Previous(...) references are resolved before the plain name is replaced;
                    // otherwise the plain replace would rewrite the name inside Previous( name, n
                    // ) and the Previous pattern would no longer match.
                    ParseExprObject_Operator(oObject);

                    string strValue = oObject.ExprGetValue();
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        // The expression name is used as a regex pattern, so it must already be
                        // escaped (see ParseExprObjectName) and the value is inserted as a
                        // replacement string, where '$' sequences are interpreted.
                        ExprString = Regex.Replace(ExprString, GetExprObjectName(oObject), strValue, RegexOptions.IgnoreCase);
                    }
                }
            }
            catch (Exception oEx)
            {
                ExprString = strBackup;
                App.Logger.LogException(oEx);
            }
        }

        /// <summary>
        /// Parse a collection of objects. :)
        /// All objects which have same ExprName will be parsed.
        /// </summary>
        /// <param name="Objects"></param>
        /// <returns></returns>
        public void ParseExprObject(List<IExprParsable> Objects)
        {
            // Names are replaced longest first, one length per pass, so a short name that is a
            // prefix of a longer one cannot corrupt it. With names "R$001.E$002" (11 chars) and
            // "R$001" (5 chars), the first pass replaces the 11-character name and the next pass,
            // capped at 11, takes the 5-character one.
            int nMax = int.MaxValue;
            int nLongest = nMax;
            Dictionary<string, IExprParsable> dicExprNames = new Dictionary<string, IExprParsable>();
            // A pass that finds no name shorter than the current cap leaves nLongest at 0 and ends
            // the loop.
            while (nLongest > 0)
            {
                nLongest = 0;
                dicExprNames.Clear();
                foreach (IExprParsable oObject in Objects)
                {
                    string strExprName = GetExprObjectName(oObject);
                    int nExprLength = strExprName.Length;
                    bool bAddDictionary = false;

                    //ExprLength need less than previous nLongest and not equal 0 and be the longest.(eg. use index: R$001.E$999 < R$001.E$002 < ExprLength = 0)
                    if (nExprLength > nLongest && nExprLength < nMax)
                    {
                        dicExprNames.Clear();
                        nLongest = nExprLength;
                        bAddDictionary = true;
                    }
                    else if (nExprLength == nLongest)
                    {
                        // Names of equal length cannot be prefixes of each other, so they are all
                        // replaced in the same pass.
                        bAddDictionary = true;
                    }

                    if (bAddDictionary)
                    {
                        try
                        {
                            //list for parsing.
                            dicExprNames.Add(strExprName, oObject);
                        }
                        catch (ArgumentException)
                        {
                            // do nothing if there is any duplicated name.
                        }
                    }
                }
                //parse objects. Probably will be more than one.
                foreach (KeyValuePair<string, IExprParsable> kvpObject in dicExprNames)
                {
                    ParseExprObject(kvpObject.Value);
                }

                // Each pass lowers the cap strictly, so the loop runs at most once per distinct
                // name length.
                if (nLongest > 0)
                {
                    //Set parsed expr-name length as max for next loop.
                    nMax = nLongest;
                }
            }
        }

        /// <summary>
        /// Scan the string for operator Previous 
        /// </summary>
        /// <param name="oObject"></param>
        /// <returns></returns>
        public bool ScanExprObject_OpPrevious(IExprParsable oObject)
        {
            bool bResult = false;
            try
            {
                bResult = Scan(GetExprObject_OpPreviousToken(oObject));
            }
            catch (Exception oEx)
            {
                bResult = false;
                App.Logger.LogException(oEx);
            }
            return bResult;
        }
        #endregion methods

        #region parsing

        /// <summary>
        /// Virtual parsing handler for Operator parsing.
        /// Each inherited class should implement this function to do its jobs.
        /// This is designed to support the parsing of Operator Expression,
        /// which may include some values belong to other objects.
        /// </summary>
        /// <param name="oObject"></param>
        protected virtual void ParseExprObject_Operator(IExprParsable oObject)
        {
            if (oObject != null)
            {
                ParseExprObject_OpPrevious(oObject);
            }
        }

        /// <summary>
        /// Parsing handler for Operator Previous.
        /// This is an internal static function helping to parse OpPrevious expression for simple value.
        /// </summary>
        /// <param name="oObject"></param>
        protected void ParseExprObject_OpPrevious(IExprParsable oObject)
        {
            if (oObject != null)
            {
                // Find Previous() expression.
                MatchCollection PreviousMatches = Regex.Matches(ExprString, GetExprObject_OpPreviousToken(oObject), RegexOptions.IgnoreCase);

                //removing duplicated Previous() expression
                Dictionary<string, string> dicPreviousExpr = new Dictionary<string, string>();

                foreach (Match match in PreviousMatches)
                {
                    if (!dicPreviousExpr.ContainsKey(match.Value.Trim()))
                    {
                        // For "Previous(Name, 3, Attr)" this gives ["Previous", "Name", "3",
                        // "Attr"]; index 2 is the position and index 3 the optional attribute. The
                        // name is cut off before splitting, so its characters cannot shift these indexes.
                        string strPrevTail = Regex.Replace(match.Value, @"^Previous\s*\(\s*" + GetExprObjectName(oObject) + @"\s*,", string.Empty, RegexOptions.IgnoreCase);
                        string[] strPrev = ("Previous,Name," + strPrevTail).Split(new char[] { '(', ',', ')' }, StringSplitOptions.RemoveEmptyEntries);
                        string strPos = string.Empty;
                        string strAttr = string.Empty;

                        bool bFindMap = true;

                        // Look for third and 4th items.    
                        // Note: Index start from 0, and first item should be "Previous", (i.e. oPrev[0] = "Previous")
                        for (int i = 2; i < strPrev.Length; i++)
                        {
                            switch (i)
                            {
                                case 2:
                                    strPos = strPrev[i].Trim();
                                    break;
                                case 3:
                                    strAttr = strPrev[i].Trim();
                                    break;
                                default:
                                    // More than four parts is treated as malformed and the whole
                                    // match is replaced by the error marker.
                                    bFindMap = false;
                                    break;
                            }

                        }

                        if (bFindMap)
                        {
                            // value provided by the object for the given position and attribute
                            string strValue = oObject.ExprGetValue(strPos, strAttr);
                            // An empty value is replaced by the "Previous()" marker, which no
                            // longer matches the token pattern, so the same text is not resolved
                            // again.
                            dicPreviousExpr.Add(match.Value.Trim(), !string.IsNullOrEmpty(strValue) ? strValue : Get_OpPreviousError());
                        }
                        else
                        {
                            dicPreviousExpr.Add(match.Value.Trim(), Get_OpPreviousError());
                        }
                    }
                }

                //replace the Previous() expression by parsed value
                foreach (KeyValuePair<string, string> oPair in dicPreviousExpr)
                {
                    if (!string.IsNullOrEmpty(oPair.Value))
                    {
                        // Literal replace of the exact matched text, so spacing variants of the
                        // same reference are keyed and replaced separately.
                        ExprString = ExprString.Replace(oPair.Key, oPair.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Virtual function for scanning by token.
        /// This function provides ExprParser to scan ExprString by specific expression.
        /// This function is using .NET Regex.IsMatch function (C# http://msdn.microsoft.com/de-de/library/system.text.regularexpressions.regex.ismatch(v=vs.80).aspx), so its parameter should be in its format.
        /// </summary>
        /// <param name="strToken"></param>
        /// <returns></returns>
        protected virtual bool Scan(string strToken)
        {
            // strToken is a regex pattern, not plain text, and the match ignores case.
            return Regex.IsMatch(ExprString, strToken, RegexOptions.IgnoreCase);
        }

        protected string GetExprObject_OpPreviousToken(IExprParsable oObject)
        {
            string strToken = null;
            if (oObject != null)
            {
                // Matches Previous( name , digits [, anything but ')'] ) with free whitespace; the
                // position must be all digits, so Previous(Name, x) is never resolved.
                strToken = @"Previous\s*\(\s*" + GetExprObjectName(oObject) + @"\s*,\s*\d+\s*,?[^\)]*\)";
            }
            return strToken;
        }

        protected string Get_OpPreviousError()
        {
            return "Previous()";
        }

        /// <summary>
        /// Acquire Expr-name from IExprParsable object.
        /// </summary>
        /// <param name="oObject"></param>
        /// <returns></returns>
        protected string GetExprObjectName(IExprParsable oObject)
        {
            // The name is assigned lazily through the object itself, so the first call may change
            // the object's state.
            if (string.IsNullOrEmpty(oObject.ExprGetName()))
            {
                oObject.ExprSetName(this);
            }
            return oObject.ExprGetName();
        }

        /// <summary>
        /// Parsing an object name, for it contains reserved characters and should be escaped.
        /// Considering the names with quotes. (eg. '50m 2.0mm' Driver Rod Nut) 
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public string ParseExprObjectName(string strName)
        {
            //regex expression of strName.
            string strResult = string.Empty;

            if (!string.IsNullOrEmpty(strName))
            {
                StringBuilder oSB = new StringBuilder(strName);
                // The backslash is escaped first; done later, it would double the backslashes
                // added by the other replacements.
                oSB.Replace(@"\", @"\\");
                oSB.Replace(".", @"\.");
                oSB.Replace("$", @"\$");
                oSB.Replace("^", @"\^");
                oSB.Replace("{", @"\{");
                oSB.Replace("[", @"\[");
                oSB.Replace("(", @"\(");
                oSB.Replace("|", @"\|");
                oSB.Replace(")", @"\)");
                oSB.Replace("*", @"\*");
                oSB.Replace("+", @"\+");
                oSB.Replace("?", @"\?");
                //optional quotes around Obj-name.
                strResult = "['\"]?" + oSB.ToString() + "['\"]?";
            }
            return strResult;
        }

        #endregion parsing
    }
}
