using TeltaNor.Utility;
using Xunit;

namespace TeltaNor.Tests
{
    /// <summary>Expressions of calculated values, evaluated as ExprParser hands them to mXparser.</summary>
    public class ExprParserTests
    {
        [Fact]
        public void CalculatesValidExpressionsAndGivesNaNForBrokenOnes()
        {
            TestApp.Host.Settle();
            Assert.Equal(1.8, new ExprParser("1.5 * 1.2").Calculate(), 6);
            Assert.Equal(-4, new ExprParser("(2 - 4) * 2").Calculate(), 6);
            // a leading '+' is dropped, a leading '-' is a sign
            Assert.Equal(6, new ExprParser("+2*3").Calculate(), 6);
            Assert.Equal(-1, new ExprParser("-3+2").Calculate(), 6);
            // a leading '*' or '/', a trailing operator or bad syntax give no value
            Assert.True(double.IsNaN(new ExprParser("*2").Calculate()));
            Assert.True(double.IsNaN(new ExprParser("2/").Calculate()));
            Assert.True(double.IsNaN(new ExprParser("(1+2").Calculate()));
            Assert.True(double.IsNaN(new ExprParser("Length * Width").Calculate()));
        }
    }
}
