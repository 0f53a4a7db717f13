/*
 * Checks how outgoing serial messages become bytes: a command byte, then the body, then a checksum
 * equal to their sum modulo 255. It also covers how the typed builders lay out bodies for eight or
 * sixteen motors, and the FNV-1a string hash. The assembly attribute below turns off parallel test
 * runs for the whole test assembly.
 */
using System;
using System.Linq;
using telmeren.rLeaf.Serial;
using telmeren.rLeaf.Serial.Messages;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MessageTests
{
    /// <summary>
    /// Values 1 to 16, one per motor of the full sixteen-motor layout.
    /// </summary>
    static readonly byte[] Sixteen = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
    /// <summary>
    /// Values 1 to 8, for the eight-motor case that the builders mirror into both halves.
    /// </summary>
    static readonly byte[] Eight = Enumerable.Range(1, 8).Select(i => (byte)i).ToArray();

    [Fact]
    public void ToArray_frames_command_body_and_checksum_modulo_255()
    {
        // 3+200+100 = 303 and 303 mod 255 = 48, so a checksum above a byte's range wraps.
        Assert.Equal(new byte[] { 3, 200, 100, 48 }, new Message(Command.POSITIONS, new byte[] { 200, 100 }).ToArray());
        // 1+254 = 255 reduces to 0, showing the modulus is 255 and not 256.
        Assert.Equal(new byte[] { 1, 254, 0 }, new Message(Command.NEW_TARGETS, new byte[] { 254 }).ToArray());
    }

    [Fact]
    public void Builders_fill_the_body_in_their_layout()
    {
        Assert.Equal(new byte[] { 0, 1, 1 }, new OnOffMessage(OnOffMode.ON).ToArray());
        Assert.Equal(new byte[] { 4, 0, 4 }, new AutoControlMessage(AutoControlMode.OFF).ToArray());
        // An empty body leaves just the command byte followed by itself as checksum.
        Assert.Equal(new byte[] { 8, 8 }, new VersionRequestMessage().ToArray());

        Assert.Equal(Command.NEW_TARGETS, new NewTargetsMessage(Sixteen).Command);
        // The targets fill the first sixteen bytes and the other sixteen stay zero.
        Assert.Equal(Sixteen.Concat(new byte[16]), new NewTargetsMessage(Sixteen).Body);

        var statuses = new[] { MotorStatus.UP, MotorStatus.DOWN, MotorStatus.STOP, MotorStatus.MISC };
        var manual = new ManualMotorUpDownMessage(Enumerable.Range(0, 16).Select(i => statuses[i % 4]).ToArray());
        Assert.Equal(Command.MANUAL_MOTOR_UP_DOWN, manual.Command);
        // The body is an up half and a down half of sixteen flags each. Motors 0, 4, 8 and 12 are
        // UP and set the first half, and motors 1, 5, 9 and 13 are DOWN and set the second. STOP
        // and MISC set neither.
        Assert.Equal(new byte[] { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0 }, manual.Body);
    }

    [Fact]
    public void Eight_motors_are_mirrored_and_other_counts_refused()
    {
        Assert.Equal(Eight.Concat(Eight).Concat(new byte[16]), new NewTargetsMessage(Eight).Body);
        var up = new ManualMotorUpDownMessage(new[] { MotorStatus.UP, MotorStatus.DOWN, MotorStatus.STOP, MotorStatus.STOP,
            MotorStatus.STOP, MotorStatus.STOP, MotorStatus.STOP, MotorStatus.UP });
        // UP at motors 0 and 7 and DOWN at motor 1 appear twice in their half, once for each group
        // of eight.
        Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 0, 0, 0, 0, 0, 1, 0, 1, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0 }, up.Body);

        // Seven targets and nine statuses are both refused with ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => new NewTargetsMessage(new byte[7]));
        Assert.Throws<ArgumentOutOfRangeException>(() => new ManualMotorUpDownMessage(new MotorStatus[9]));
    }

    [Fact]
    public void Fnv1a_hashes_the_chars_and_null_to_zero()
    {
        // 0xe40c292c is the 32-bit FNV-1a hash of the one-character string a, and null yields 0
        // instead of throwing.
        Assert.Equal(0xe40c292cu, Fnv1aHash.ComputeHash("a"));
        Assert.Equal(0u, Fnv1aHash.ComputeHash(null));
    }
}
