/*
 * Exercises the rLeaf board layer. rLeafInfo is written into an XElement and parsed back, and
 * parsing tolerates missing values and presets. The rLeaf tests run a real Arduino port object
 * against paths served by the Peer helper inside a per-test temporary folder. One test runs a
 * whole session of targets, calibration, hall reset and reconnect. Another feeds raw frames that
 * must raise no event, and the third checks the bytes SendMessage writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using telmeren.Hardware.Serial;
using telmeren.rLeaf.Serial;
using Xunit;

public class rLeafInfoTests
{
    [Fact]
    public void SaveToXml_then_ParseXml_gives_the_info_back()
    {
        // Port 4 and two modules with explicit IDs 7 and 9, where DefaultValues holds one value
        // and CurrentValues eight.
        var info = new rLeafInfo(4, 2, new List<int> { 7, 9 })
        {
            DefaultValues = new MotorValues(50),
            CurrentValues = new MotorValues(1, 2, 3, 4, 5, 6, 7, 8),
        };
        info.Presets.Add(new Preset("fist", new byte[] { 90, 65, 40 }));
        var x = new XElement("rLeaf");
        info.SaveToXml(x);

        var back = rLeafInfo.ParseXml(x);

        Assert.Equal("rLeaf: Port:4 #Mod:2", back.ToString());
        Assert.Equal(new[] { 7, 9 }, back.ModuleIDs);
        Assert.Equal(info.DefaultValues.ToArray(), back.DefaultValues.ToArray());
        // The eight current values come back as sixteen, the eight repeated, so the mirrored
        // layout survives the round trip.
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 1, 2, 3, 4, 5, 6, 7, 8 }, back.CurrentValues.ToArray());
        Assert.Equal("fist", back.Presets.Single().ID);
        Assert.Equal(new byte[] { 90, 65, 40 }, back.Presets.Single().values);
    }

    [Fact]
    public void ParseXml_without_values_or_presets_keeps_them_empty()
    {
        // An empty ModuleIDs attribute parses to an empty list. With no value or preset children,
        // DefaultValues stays null and Presets stays empty.
        var back = rLeafInfo.ParseXml(XElement.Parse("<rLeaf port='1' num='2' ModuleIDs='' />"));

        Assert.Empty(back.ModuleIDs);
        Assert.Empty(back.Presets);
        Assert.Null(back.DefaultValues);
        // Without explicit IDs, two modules get the IDs 3 and 4.
        Assert.Equal(new List<int> { 3, 4 }, new rLeafInfo(1, 2).ModuleIDs);
    }
}

public class rLeafTests : IDisposable
{
    /// <summary>
    /// A random name under the temp path. xUnit builds a new instance for each test, so each test
    /// gets its own folder, created in the constructor and removed with its contents in Dispose.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public rLeafTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    [Fact]
    public void Session_connects_reaches_targets_calibrates_resets_and_reconnects()
    {
        string path = Path.Combine(folder, "board");
        // The board end at this path answers the session, and its Printed check shows which frames
        // it handled.
        using (var board = Peer.Board(path))
        {
            var leaf = new rLeaf(new Arduino(path));
            int changes = 0, reached = 0, calibrated = 0, hallReset = 0;
            leaf.TargetReached += (s, e) => reached++;
            leaf.CalibrationFinished += (s, e) => calibrated++;
            leaf.ResetFinished += (s, e) => hallReset++;
            Wait.Until(() => leaf.IsConnencted);
            // Subscribed only after the link is up, so the first connection is not counted.
            leaf.ConnectionStatusChanged += (s, e) => changes++;

            leaf.Targets = new MotorValues(1, 2, 3, 4, 5, 6, 7, 8);
            Wait.Until(() => reached == 1);
            // Eight targets go out mirrored to sixteen and padded with sixteen zeros.
            Assert.True(board.Printed("NEW_TARGETS [1, 2, 3, 4, 5, 6, 7, 8, 1, 2, 3, 4, 5, 6, 7, 8" + string.Concat(Enumerable.Repeat(", 0", 16)) + "] ok"));

            leaf.CalibHallSensor();
            Wait.Until(() => calibrated == 1);
            leaf.ResetHallSensor();
            Wait.Until(() => hallReset == 1);

            leaf.Reset();
            // Reset must raise two status changes and end with the link connected again.
            Wait.Until(() => changes == 2 && leaf.IsConnencted);

            leaf.Dispose();
            // Dispose drops the connection, and each of the three events fired exactly once in the
            // session.
            Assert.False(leaf.IsConnencted);
            Assert.Equal(new[] { reached, calibrated, hallReset }, new[] { 1, 1, 1 });
        }
    }

    [Fact]
    public void Frames_with_a_wrong_checksum_or_other_positions_raise_nothing()
    {
        string host = Path.Combine(folder, "host"), far = Path.Combine(folder, "far");
        // Pair links the two paths, so bytes written to far reach the port opened on host and the
        // test can play the board byte by byte.
        using (Peer.Pair(host, far))
        using (var board = new FileStream(far, FileMode.Open, FileAccess.Write))
        {
            var leaf = new rLeaf(new Arduino(host));
            int events = 0;
            leaf.ConnectionStatusChanged += (s, e) => events++;
            leaf.TargetReached += (s, e) => events++;
            leaf.CalibrationFinished += (s, e) => events++;
            leaf.ResetFinished += (s, e) => events++;
            // A target of 7, so reported positions of 6 must not count as reached.
            leaf.Targets = new MotorValues(7);

            // A well-formed POSITIONS frame: command 3, sixteen sixes and checksum 3+6*16 = 99.
            var positions = new byte[] { 3 }.Concat(Enumerable.Repeat((byte)6, 16)).Concat(new byte[] { 3 + 6 * 16 });
            // Command-8 bytes with a wrong checksum come before the positions frame, and an extra
            // 99 follows it. Nothing in this stream may raise an event, a connection change
            // included.
            var bad = new byte[] { 8, 50, 57, 32, 33, 33, 32 }.Concat(positions).Concat(new byte[] { 99 }).ToArray();
            board.Write(bad, 0, bad.Length);
            board.Flush();
            // A fixed 300 ms pause gives the reader time to handle the bytes before the test
            // checks that nothing fired.
            Wait.For(300);
            Assert.Equal(0, events);

            // Command 8 with body 50 and checksum 8+50 = 58 is a valid frame with the command byte
            // VersionRequestMessage sends, and it brings the link up.
            board.Write(new byte[] { 8, 50, 58 }, 0, 3);
            board.Flush();
            Wait.Until(() => leaf.IsConnencted);
            leaf.Dispose();
        }
    }

    [Fact]
    public void SendMessage_writes_the_frame_to_the_port()
    {
        string host = Path.Combine(folder, "host"), far = Path.Combine(folder, "far");
        using (Peer.Pair(host, far))
        using (var board = new FileStream(far, FileMode.Open, FileAccess.Read))
        using (var port = new ArduinoInterface(new Arduino(host)))
        {
            port.SendMessage(new OnOffMessage(OnOffMode.ON));

            var read = new List<byte>();
            var buffer = new byte[16];
            // Read may return fewer bytes than asked for, so chunks are gathered until the
            // three-byte frame is complete.
            Wait.Until(() => { read.AddRange(buffer.Take(board.Read(buffer, 0, buffer.Length))); return read.Count >= 3; });
            // These are the same bytes as OnOffMessage.ToArray, so SendMessage writes the framed
            // message unchanged.
            Assert.Equal(new byte[] { 0, 1, 1 }, read);
        }
    }
}
