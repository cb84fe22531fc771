/*
 * Checks the IMS wire formats byte by byte. It covers the header and payload round trip of
 * IMSUdpMessage and its parsing of hand-built frames, the logging payload and radar-list parsing
 * of UdpMessagingHelper, and how RadarLogMessage reads syslog-style lines. Multi-byte integers in
 * these formats are big-endian and are read here with BinaryPrimitives.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pelnetor.SDK.IMS.Shared.Network;

namespace Pelnetor.SDK.IMS.Shared.Tests;

public class IMSUdpMessageTests
{
    [Fact]
    public void ToRawData_ThenParse_GivesBackHeaderAndPayload()
    {
        var id = Guid.NewGuid();
        var raw = new IMSUdpMessage(id, (int)IMSUdpMessageTypes.TrackerRestart, new byte[] { 7, 8, 9 }).ToRawData();

        // A frame is a 23-byte header followed by the payload, so three payload bytes give 26.
        Assert.Equal(23 + 3, raw.Length);
        Assert.Equal(1, raw.Span[0]);
        // Bytes 1–4 hold the message type.
        Assert.Equal(200, BinaryPrimitives.ReadInt32BigEndian(raw.Span.Slice(1)));
        var parsed = new IMSUdpMessage(raw.Span);
        Assert.Equal(id, parsed.SourceId);
        Assert.Equal(200, parsed.MessageType);
        Assert.Equal(new byte[] { 7, 8, 9 }, parsed.Payload.ToArray());
    }

    [Fact]
    public void Parse_SkipsPayloadOffsetBytes_AndShortFramesKeepDefaults()
    {
        // The header, plus two bytes skipped by the offset, plus one payload byte: 26 bytes.
        var raw = new byte[23 + 2 + 1];
        raw[0] = 1;
        // Type bytes 0, 0, 0, 50 read big-endian as 50.
        raw[4] = 50;
        // Byte 22 holds the payload offset: with 2, bytes 23 and 24 are skipped and the payload is
        // just byte 25.
        raw[22] = 2;
        raw[25] = 0xAB;

        var parsed = new IMSUdpMessage(raw);
        Assert.Equal(2, parsed.PayloadOffset);
        Assert.Equal(new byte[] { 0xAB }, parsed.Payload.ToArray());

        // A bare header parses with an empty payload, while a frame one byte shorter than the
        // header leaves every field at its default.
        Assert.True(new IMSUdpMessage(raw.AsSpan(0, 23)).Payload.IsEmpty);
        var shortFrame = new IMSUdpMessage(raw.AsSpan(0, 22));
        Assert.Equal(0, shortFrame.MessageType);
        Assert.Equal(Guid.Empty, shortFrame.SourceId);
    }
}

public class UdpMessagingHelperTests
{
    [Fact]
    public void CreateLoggingMessage_WritesLevelTimeSourceAndMessage()
    {
        var raised = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(250);

        var message = UdpMessagingHelper.CreateLoggingMessage(Guid.NewGuid(), IMSLoggingLevel.Warn, raised, "radar-1", "link lost");

        Assert.Equal((int)IMSUdpMessageTypes.Logging, message.MessageType);
        var p = message.Payload.Span;
        // Byte 0 holds the level, 6 for Warn. Bytes 1–4 are the whole Unix seconds of raised and
        // bytes 5–8 the rest in nanoseconds, so 250 ms gives 250000000.
        Assert.Equal(6, p[0]);
        Assert.Equal(1704067200, BinaryPrimitives.ReadInt32BigEndian(p.Slice(1)));
        Assert.Equal(250000000, BinaryPrimitives.ReadInt32BigEndian(p.Slice(5)));
        // Bytes 9–12 hold the UTF-8 length of the source, 7 for "radar-1". That length is what
        // splits the source from the message, since no separator follows it.
        Assert.Equal(7, BinaryPrimitives.ReadInt32BigEndian(p.Slice(9)));
        Assert.Equal("radar-1link lost", Encoding.UTF8.GetString(p.Slice(13)));
    }

    /// <summary>
    /// Builds a radar-list payload: a big-endian length and the user's UTF-8 bytes, then a
    /// big-endian byte count and the 16-byte forms of the ids. idBytes is written as given, so a
    /// test can make it disagree with the ids.
    /// </summary>
    private static byte[] RadarList(string user, int idBytes, params Guid[] ids)
    {
        var u = Encoding.UTF8.GetBytes(user);
        var head = new byte[4];
        BinaryPrimitives.WriteInt32BigEndian(head, u.Length);
        var count = new byte[4];
        BinaryPrimitives.WriteInt32BigEndian(count, idBytes);
        return head.Concat(u).Concat(count).Concat(ids.SelectMany(g => g.ToByteArray())).ToArray();
    }

    [Fact]
    public void TryParseUdpRadarListMessage_ReadsUserAndIds()
    {
        var ids = new[] { Guid.NewGuid(), Guid.NewGuid() };

        // Two ids take 32 bytes, which matches the count.
        Assert.True(UdpMessagingHelper.TryParseUdpRadarListMessage(RadarList("operator", 32, ids), out var user, out List<Guid> radarIds));

        Assert.Equal("operator", user);
        Assert.Equal(ids, radarIds);
    }

    [Fact]
    public void TryParseUdpRadarListMessage_CountBeyondPayload_ReturnsFalse()
    {
        // The first payload claims 48 bytes but holds one 16-byte id; the second claims a 9-byte
        // user but has one byte left.
        Assert.False(UdpMessagingHelper.TryParseUdpRadarListMessage(RadarList("operator", 48, Guid.NewGuid()), out _, out _));
        Assert.False(UdpMessagingHelper.TryParseUdpRadarListMessage(new byte[] { 0, 0, 0, 9, 1 }, out _, out _));
    }
}

public class RadarLogMessageTests
{
    [Fact]
    public void Parse_SyslogLine_GivesTimeLevelAndText()
    {
        var id = Guid.NewGuid();

        // Month, day and time come from the start of the line, with the current year in UTC. The
        // level comes from the facility.level field, and the message is the text that follows it.
        var log = new RadarLogMessage("Mar 16 23:13:54 radar1 local7.err link to tracker lost", id, "radar1");

        Assert.Equal(new DateTime(DateTime.UtcNow.Year, 3, 16, 23, 13, 54, DateTimeKind.Utc), log.Created);
        Assert.Equal(IMSLoggingLevel.Error, log.LogLevel);
        Assert.Equal("link to tracker lost", log.Message);
        Assert.Equal(id, log.SourceId);
    }

    [Fact]
    public void Parse_PaddedDayAndCritLevelWithProcessId_GivesTimeAndLevel()
    {
        // The day is padded with a space, and a bracketed process id and a colon follow the level.
        var log = new RadarLogMessage("Mar  6 23:13:54 radar1 local7.crit[4061]: fan stopped", Guid.Empty, "radar1");

        Assert.Equal(new DateTime(DateTime.UtcNow.Year, 3, 6, 23, 13, 54, DateTimeKind.Utc), log.Created);
        Assert.Equal(IMSLoggingLevel.Critical, log.LogLevel);
    }

    [Fact]
    public void Parse_UnknownLevelOrMonth_FallsBack_AndShortLineThrows()
    {
        var before = DateTime.UtcNow.AddSeconds(-1);

        // An unknown month makes Created fall back to the current time, and "warning" is not read
        // as a known level, so the level stays Info.
        var log = new RadarLogMessage("Foo 16 23:13:54 radar1 local7.warning disk 90% full", Guid.Empty, "radar1");

        Assert.Equal(IMSLoggingLevel.Info, log.LogLevel);
        Assert.InRange(log.Created, before, DateTime.UtcNow.AddSeconds(1));
        // A line that doesn't start with month, day and time leaves Created at DateTime.MinValue.
        // A line that ends inside the time stamp throws an ArgumentException or a subclass of it.
        Assert.Equal(DateTime.MinValue, new RadarLogMessage("2024-03-16 23:1 radar1 local7.debug text", Guid.Empty, "r").Created);
        Assert.ThrowsAny<ArgumentException>(() => new RadarLogMessage("Mar 16 23:13", Guid.Empty, "radar1"));
    }
}
