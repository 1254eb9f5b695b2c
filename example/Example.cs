/*
 * Parses command-line numbers and runs LockReadNet, LockRereadNet, LockCheckNet and UnregisterLock
 * in order on one ComLockObject, printing each error code.
 */
#:project ../src/Security.csproj
// 宿主程序示例：创建 ComLockObject 并调用各接口
// 用法: dotnet run example/Example.cs -- PRODUCT TYPE NUM LEN DATA
using System;
using SolroVo.Common.Product;

Int32 product = Int32.Parse(args[0]);
// With fewer than five arguments this indexing throws before any lock call.
Int32 data = Int32.Parse(args[4]);
UInt32 len = 0;
String lockdata = "";
ComLockObject lockObject = new ComLockObject();
lockObject.setClientWindow(0);
Int32 err = lockObject.LockReadNet(product, ref len, ref lockdata);
Console.WriteLine($"LockReadNet {err} lockdata={lockdata} len={len}");
Console.WriteLine($"LockRereadNet {lockObject.LockRereadNet(product)}");
// Argument order is TYPE, PRODUCT, NUM, LEN.
err = lockObject.LockCheckNet(Int32.Parse(args[1]), product, Int32.Parse(args[2]), Int32.Parse(args[3]), ref data);
Console.WriteLine($"LockCheckNet {err} data={data}");
Console.WriteLine($"UnregisterLock {lockObject.UnregisterLock(product)}");
