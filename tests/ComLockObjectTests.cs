/*
 * xUnit facts checking that each ComLockObject lock call returns LockServer.Refused, which is 1,
 * and leaves its ref arguments unchanged.
 */
using System;
using SolroVo.Common.Product;
using Xunit;

public class ComLockObjectTests
{
    [Fact]
    public void LockReadNetIsRefusedAndLeavesLockdata()
    {
        // Non-default starting values let the asserts below detect any write through ref.
        UInt32 len = 3;
        String lockdata = "old";
        Assert.Equal(LockServer.Refused, new ComLockObject().LockReadNet(7, ref len, ref lockdata));
        Assert.Equal("old", lockdata);
        Assert.Equal(3u, len);
    }

    [Fact]
    public void LockRereadNetIsRefused()
    {
        Assert.Equal(LockServer.Refused, new ComLockObject().LockRereadNet(7));
    }

    [Fact]
    public void LockCheckNetIsRefusedAndLeavesData()
    {
        // 42 is checked again after the call, so any write to data fails the test.
        Int32 data = 42;
        Assert.Equal(LockServer.Refused, new ComLockObject().LockCheckNet(1, 7, 2, 1, ref data));
        Assert.Equal(42, data);
    }

    [Fact]
    public void UnregisterLockIsRefused()
    {
        Assert.Equal(LockServer.Refused, new ComLockObject().UnregisterLock(7));
    }
}
