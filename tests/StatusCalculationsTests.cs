using System;
using TeltaNor.Utility;
using Xunit;
using static TeltaNor.Utility.StatusCalculations;

namespace TeltaNor.Tests
{
    public class StatusCalculationsTests
    {
        [Fact]
        public void LowHighAlarmRanksCriticalAboveCaution()
        {
            // low critical 10, low caution 20, high caution 80, high critical 90
            Func<float?, Guid> fStatus = f => CalculateAlarmStatus(f, enAlarmType.eLowHigh, 10, 20, 80, 90);

            Assert.Equal(ObjDefUtility.StatusCritical, fStatus(5));
            Assert.Equal(ObjDefUtility.StatusCaution, fStatus(20));
            Assert.Equal(ObjDefUtility.StatusNormal, fStatus(50));
            Assert.Equal(ObjDefUtility.StatusCaution, fStatus(85));
            Assert.Equal(ObjDefUtility.StatusCritical, fStatus(90));
        }

        [Fact]
        public void NoValueOrNoAlarmTypeGivesNoStatus()
        {
            Assert.Equal(ObjDefUtility.StatusNone, CalculateAlarmStatus(null, enAlarmType.eHigh, null, null, 1, 2));
            Assert.Equal(ObjDefUtility.StatusNone, CalculateAlarmStatus(5, enAlarmType.eNone, null, null, 1, 2));
            // a high-only alarm ignores the low limits
            Assert.Equal(ObjDefUtility.StatusNormal, CalculateAlarmStatus(5, enAlarmType.eHigh, 10, 20, 80, 90));
        }

        [Fact]
        public void LowAlarmIgnoresHighLimitsAndSkipsMissingOnes()
        {
            // low only: critical 20, caution 50; the high limits are not looked at
            Assert.Equal(ObjDefUtility.StatusCritical, CalculateAlarmStatus(20, enAlarmType.eLow, 20, 50, 60, 90));
            Assert.Equal(ObjDefUtility.StatusCaution, CalculateAlarmStatus(21, enAlarmType.eLow, 20, 50, 60, 90));
            Assert.Equal(ObjDefUtility.StatusNormal, CalculateAlarmStatus(95, enAlarmType.eLow, 20, 50, 60, 90));
            // without a critical limit only the caution limit counts; without an alarm type there is no status
            Assert.Equal(ObjDefUtility.StatusCaution, CalculateAlarmStatus(5, enAlarmType.eLow, null, 50, null, null));
            Assert.Equal(ObjDefUtility.StatusNone, CalculateAlarmStatus(5, null, 20, 50, 60, 90));
        }
    }
}
