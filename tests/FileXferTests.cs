/*
 * Tests the file-transfer web service client and the local file writer, and runs the program
 * itself in a child process. File names and file bytes are fetched three ways (plain call,
 * Begin/End pair, event-based Async call) and compared. The program test prepares a temporary
 * folder tree, runs the built assembly under mono there, and compares the file it stored against
 * the bytes the service returns. Each Async test attaches a completion handler to the shared ws
 * client before starting the call, then awaits a task completed from that handler.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using fileXfer;
using Xunit;

public class FileXferTests
{
  WSfileXfer ws = new WSfileXfer();

  // A folder whose ../../../clientFileStorage/ exists, as the program's output folder has.
  static string StartFolder()
  {
    // A random folder under the temp path keeps each run's storage apart from other runs.
    string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    Directory.CreateDirectory(Path.Combine(root, "clientFileStorage"));
    return Directory.CreateDirectory(Path.Combine(root, "a", "b", "c")).FullName;
  }

  static int RunProgram(string folder)
  {
    // The assembly path is quoted so that a path with spaces stays one argument to mono.
    ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(FileWriter).Assembly.Location + "\"");
    info.WorkingDirectory = folder;
    info.UseShellExecute = false;
    Process program = Process.Start(info);
    program.WaitForExit();
    return program.ExitCode;
  }

  [Fact]
  public void ProgramStoresFirstListedFile()
  {
    string start = StartFolder();
    Assert.Equal(0, RunProgram(start));
    string[] served = ws.RequestFileNames();
    // The stored copy is expected under the relative storage prefix, resolved from the start
    // folder, with the served name's directory dropped.
    string stored = Path.Combine(start, FileWriter.fileStorage + Path.GetFileName(served[0]));
    Assert.Equal(ws.RequestFile(served[0]), File.ReadAllBytes(stored));

    // No storage folder, then no file served: the program stops without a crash.
    Assert.Equal(0, RunProgram(Directory.CreateDirectory(Path.Combine(start, "d")).FullName));
    // The served files are moved away so that the next run finds nothing to fetch; the finally
    // block puts them back even if that run's assertion fails.
    foreach (string file in served)
      File.Move(file, Path.Combine(start, Path.GetFileName(file)));
    try
    {
      Assert.Equal(0, RunProgram(start));
    }
    finally
    {
      foreach (string file in served)
        File.Move(Path.Combine(start, Path.GetFileName(file)), file);
    }
  }

  [Fact]
  public async Task RequestFileNamesListsTheSameFilesEachWay()
  {
    string[] names = ws.RequestFileNames();
    Assert.NotEmpty(names);
    // Null callback and state; the End call blocks until the request completes.
    Assert.Equal(names, ws.EndRequestFileNames(ws.BeginRequestFileNames(null, null)));
    TaskCompletionSource<RequestFileNamesCompletedEventArgs> done = new TaskCompletionSource<RequestFileNamesCompletedEventArgs>();
    // The handler is attached before the call starts, so the completion cannot be missed.
    ws.RequestFileNamesCompleted += (sender, e) => done.SetResult(e);
    ws.RequestFileNamesAsync("state");
    RequestFileNamesCompletedEventArgs args = await done.Task;
    Assert.Equal(names, args.Result);
    Assert.Equal("state", args.UserState);
  }

  [Fact]
  public async Task RequestFileGivesTheSameBytesEachWay()
  {
    string file = ws.RequestFileNames()[0];
    byte[] block = ws.RequestFile(file);
    Assert.NotEmpty(block);
    Assert.Equal(block, ws.EndRequestFile(ws.BeginRequestFile(file, null, null)));
    Assert.Equal(block, (await RequestFileAsync(file, null)).Result);
  }

  [Fact]
  public async Task RequestFileFailsForUnknownName()
  {
    Assert.Throws<SoapException>(() => ws.RequestFile("no such file"));
    RequestFileCompletedEventArgs args = await RequestFileAsync("no such file", null);
    Assert.IsType<SoapException>(args.Error);
    // Reading Result after a failed call rethrows the error wrapped in TargetInvocationException.
    Assert.Throws<TargetInvocationException>(() => args.Result);
  }

  [Fact]
  public async Task CancelAsyncCancelsPendingRequest()
  {
    RequestFileCompletedEventArgs args = await RequestFileAsync(ws.RequestFileNames()[0], "state", true);
    Assert.True(args.Cancelled);
    // Reading Result on a cancelled call throws InvalidOperationException.
    Assert.Throws<InvalidOperationException>(() => args.Result);
  }

  Task<RequestFileCompletedEventArgs> RequestFileAsync(string file, object state, bool cancel = false)
  {
    TaskCompletionSource<RequestFileCompletedEventArgs> done = new TaskCompletionSource<RequestFileCompletedEventArgs>();
    ws.RequestFileCompleted += (sender, e) => done.SetResult(e);
    ws.RequestFileAsync(file, state);
    // CancelAsync finds the pending call by its user state, so the same state object is passed.
    if (cancel)
      ws.CancelAsync(state);
    return done.Task;
  }

  [Fact]
  public void FileWriterStoresBlock()
  {
    Environment.CurrentDirectory = StartFolder();
    FileWriter fw = new FileWriter();
    // An empty name is refused with false.
    Assert.False(fw.OpenBinaryFile(""));
    Assert.True(fw.OpenBinaryFile("block.bin"));
    fw.Write(new byte[] { 1, 2, 3 });
    fw.CloseBinaryFile();
    // The relative storage path resolves against the current directory set above.
    Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(FileWriter.fileStorage + "block.bin"));
  }
}
