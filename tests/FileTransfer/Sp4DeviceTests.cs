using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using FileTransfer;
using GarviRo.Diagnostics;
using Xunit;

namespace Brimeto.Tests.Sp4FileTransfer
{
  /// <summary>
  /// Each test runs stubs/receiver.py on a pty seeded with its own drives and files, and talks to it
  /// through Sp4Device on a SerialConnection (the test host needs stubs/bin/libptyline.so in LD_PRELOAD).
  /// </summary>
  public class Sp4DeviceTests : IDisposable
  {
    /// <summary>
    /// Path.GetTempFileName creates the file, so Start only overwrites it; xUnit builds a new
    /// instance per test, so no two tests share it.
    /// </summary>
    private readonly string _state = Path.GetTempFileName();

    /// <summary>
    /// Serves as the download target and the upload source, depending on the test.
    /// </summary>
    private readonly string _local = Path.GetTempFileName();

    private Stub _receiver;

    private Sp4Device _device;

    private void Start(string model, long total, params (string Path, byte[] Data)[] files)
    {
      // Each file becomes a JSON member mapping its path to its Base64 data, for example ("c.txt",
      // { 1 }) gives "c.txt": "AQ==".
      string list = string.Join(",", files.Select(f => $"\"{f.Path}\": \"{Convert.ToBase64String(f.Data)}\""));
      // Drive 0 gets the given total and files; drive 1 always has a total of 1000 and no files,
      // which ListsAFolder uses as its empty listing.
      File.WriteAllText(this._state, $"{{\"model\": \"{model}\", \"serial\": \"SN42\", \"drives\": " +
        $"{{\"0\": {{\"total\": {total}, \"files\": {{{list}}}}}, \"1\": {{\"total\": 1000, \"files\": {{}}}}}}}}");
      this._receiver = Stub.Start("receiver.py", "--state", this._state);
      this._device = new Sp4Device(new SerialConnection(this._receiver.FirstLine, 115200));
      // Every test that calls Start needs a working connection before it asserts anything else.
      Assert.True(this._device.Connect());
    }

    /// <summary>
    /// The null checks cover tests that never call Start, such as RefusesASentenceWithABadChecksum.
    /// </summary>
    public void Dispose()
    {
      this._device?.Disconnect();
      this._receiver?.Dispose();
      File.Delete(this._state);
      File.Delete(this._local);
    }

    private static byte[] Bytes(int length)
    {
      byte[] data = new byte[length];
      // Seeding with the length makes equal lengths give equal bytes from run to run.
      new Random(length).NextBytes(data);
      return data;
    }

    private static T Run<T>(T request) where T : AsyncRequest
    {
      using (ManualResetEventSlim answered = new ManualResetEventSlim())
      {
        // The handler is attached before Send so an answer that arrives at once still sets the
        // event.
        request.AsyncResponseReceived += (s, e) => answered.Set();
        request.Send();
        // A request with no answer within 10 seconds fails the test here instead of hanging it.
        Assert.True(answered.Wait(10000));
      }
      // The answered request is returned so the caller can hand it to the matching Get method that
      // parses it.
      return request;
    }

    private static RemoteFileOperationStatusEnum Complete(RemoteFileOperation operation)
    {
      using (ManualResetEventSlim completed = new ManualResetEventSlim())
      {
        // As in Run, Completed is subscribed before Start so a fast completion is not missed.
        operation.Completed += (s, e) => completed.Set();
        operation.Start();
        Assert.True(completed.Wait(10000));
      }
      return operation.Status;
    }

    private RemoteFileOperationStatusEnum Download(RemoteFileInfo remote)
    {
      // Every download writes to the same local file, replacing what was there.
      return Complete(new RemoteFileCopy(remote, new FileInfo(this._local)));
    }

    [Fact]
    public void IdentifiesTheReceiver()
    {
      this.Start("SP90M", 100000);

      Assert.True(this._device.GetIdentification(Run(this._device.GetIdentificationAsync())));
      Assert.Equal("SP90m", this._device.ActualName);
      Assert.Equal("SN42", this._device.SerialNumber);
      // Identification also writes a line to the default log file, which is read back here.
      Assert.Contains("Device: Identified: Product: SP90M: S/N: SN42", File.ReadAllText(LogFile.Default.FilePath));
    }

    [Theory]
    [InlineData("SP80")]
    [InlineData("SP90M")]
    public void ListsTheDrivesWithTheSdCard(string model)
    {
      this.Start(model, 100000);
      this._device.GetIdentification(Run(this._device.GetIdentificationAsync()));

      List<RemoteDriveInfo> drives = this._device.GetDriveList(Run(this._device.GetDriveListAsync()));

      // Drive 3 is absent from the state file yet listed between 0 and 1 for both models, and it
      // is the one reported as removable.
      Assert.Equal(new[] { "0", "3", "1" }, drives.Select(d => d.DriveName));
      Assert.Equal(RemoteDriveTypeEnum.Removable, drives[2].DriveType);
    }

    [Fact]
    public void ListsAFolder()
    {
      this.Start("SP90M", 100000, ("logs/a.txt", Bytes(5)), ("logs/old/b.txt", Bytes(3)), ("c.txt", Bytes(1)));

      List<RemoteFileInfo> files = this._device.GetFileList(Run(this._device.GetFileListAsync("0/logs")));

      Assert.Equal(new[] { "0\\logs\\a.txt", "0\\logs\\old" }, files.Select(f => f.FileName));
      Assert.Equal(new[] { 5L, 0L }, files.Select(f => f.FileSize));
      Assert.Equal(RemoteFileTypeEnum.Folder, files[1].FileType);

      AsyncRequest empty = Run(this._device.GetFileListAsync("1"));
      Assert.False(empty.Failed);
      Assert.Empty(this._device.GetFileList(empty));
    }

    [Fact]
    public void DownloadsAFile()
    {
      byte[] data = Bytes(40000);
      this.Start("SP90M", 100000, ("logs/a.bin", data));
      // The size starts at 0; the assertion below shows the download sets it to 40000.
      RemoteFileInfo remote = new RemoteFileInfo(this._device, RemoteFileTypeEnum.File, "0\\logs\\a.bin", 0, new DateTime());

      Assert.Equal(RemoteFileOperationStatusEnum.Succeeded, this.Download(remote));
      Assert.Equal(data, File.ReadAllBytes(this._local));
      Assert.Equal(40000, remote.FileSize);
    }

    [Fact]
    public void UploadsAFileInBlocks()
    {
      // 70000 bytes is more than twice the 32768 bytes of the one-block test, so the upload needs
      // several blocks.
      byte[] data = Bytes(70000);
      File.WriteAllBytes(this._local, data);
      this.Start("SP90M", 100000);
      RemoteFileCopy upload = new RemoteFileCopy(new FileInfo(this._local), new RemoteFileInfo(this._device, RemoteFileTypeEnum.File, "0\\fw.tar", data.Length, new DateTime()));
      List<int> progress = new List<int>();
      upload.ProgressChanged += (s, e) => progress.Add(e.Percent);

      Assert.Equal(RemoteFileOperationStatusEnum.Succeeded, Complete(upload));
      Assert.Equal(100, progress.Last());
      // Deleting the local copy first means the bytes compared next can only have come back from
      // the receiver.
      File.Delete(this._local);
      Assert.Equal(RemoteFileOperationStatusEnum.Succeeded, this.Download(new RemoteFileInfo(this._device, "0/fw.tar")));
      Assert.Equal(data, File.ReadAllBytes(this._local));
    }

    [Fact]
    public void DeletesAFile()
    {
      this.Start("SP90M", 100000, ("logs/a.txt", Bytes(5)), ("logs/b.txt", Bytes(5)));

      Assert.Equal(RemoteFileOperationStatusEnum.Succeeded, Complete(new RemoteFileDelete(new RemoteFileInfo(this._device, "0/logs/a.txt"))));
      Assert.Equal(new[] { "0\\logs\\b.txt" }, this._device.GetFileList(Run(this._device.GetFileListAsync("0/logs"))).Select(f => f.FileName));
    }

    [Fact]
    public void RefusesASentenceWithABadChecksum()
    {
      // 0x3D is the XOR of the characters of PASHR,ACK between $ and *, so the sentence is
      // returned without its checksum and line end; 3E does not match and gives null.
      Assert.Equal("$PASHR,ACK", Sp4Device.CheckResponse("$PASHR,ACK*3D\r\n"));
      Assert.Null(Sp4Device.CheckResponse("$PASHR,ACK*3E\r\n"));
    }

    [Fact]
    public void ANakFailsTheDownload()
    {
      this.Start("SP90M", 100000);
      RemoteFileCopy download = new RemoteFileCopy(new RemoteFileInfo(this._device, "0/none.txt"), new FileInfo(this._local));

      // With no files on the drive the receiver refuses the request; Failed true with TimedOut
      // false tells a refusal apart from a missing answer.
      Assert.Equal(RemoteFileOperationStatusEnum.CompletedWithError, Complete(download));
      Assert.True(download.Request.Failed);
      Assert.False(download.Request.TimedOut);
    }

    [Fact]
    public void ReportsTheFileWriteErrorOfAnUpload()
    {
      File.WriteAllBytes(this._local, Bytes(70000));
      // Drive 0 holds 40000 bytes in total, less than the 70000-byte upload, so the write fails
      // part way through.
      this.Start("SP90M", 40000);
      RemoteFileCopy upload = new RemoteFileCopy(new FileInfo(this._local), new RemoteFileInfo(this._device, "0/fw.tar"));

      Assert.Equal(RemoteFileOperationStatusEnum.CompletedWithError, Complete(upload));
      Assert.Equal(3, upload.Request.FilWriteError);
    }

    [Fact]
    public void EndsADownloadOfExactlyOneBlock()
    {
      // 32768 bytes fill one block exactly; the download must still end and return every byte.
      byte[] data = Bytes(32768);
      this.Start("SP90M", 100000, ("one.bin", data));

      Assert.Equal(RemoteFileOperationStatusEnum.Succeeded, this.Download(new RemoteFileInfo(this._device, "0/one.bin")));
      Assert.Equal(data, File.ReadAllBytes(this._local));
    }
  }
}
