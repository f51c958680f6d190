/*
 * Checks getIndex against the clock: from 23:50 on it must give the last slot, otherwise the first
 * slot still ahead of now, with the slot before it already past.
 */
using System;
using Xunit;

public class GlobalValuesTests
{
    [Fact]
    public void GetIndexGivesTheFirstDrawSlotStillAheadAndMidnightAfterTheLast()
    {
        int index = GlobalValues.getIndex();
        var now = DateTime.Now;
        if (now.TimeOfDay >= new TimeSpan(23, 50, 0))
        {
            Assert.Equal(GlobalValues.endTiming.Length - 1, index);
            return;
        }
        var slot = Convert.ToDateTime(GlobalValues.endTiming[index]);
        Assert.True(slot > now);
        if (index > 0)
            Assert.True(Convert.ToDateTime(GlobalValues.endTiming[index - 1]) <= now);
    }
}
