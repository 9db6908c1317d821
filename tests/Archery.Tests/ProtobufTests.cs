/*
 * Checks that the zenradex protocol buffer message classes encode and parse correctly. The cases
 * are a full round trip of a nested login response, defaults for optional sub-messages that were
 * never set, rejection of bytes missing a field, and skipping of fields the message does not
 * define. The helpers Ok and Map build the shared fixture messages.
 */
using System.Linq;
using Google.ProtocolBuffers;
using Xunit;
using zenradex;

public class ProtobufTests
{
    /// <summary>
    /// Every response built here needs a status sub-message, so this one with status 1 is reused.
    /// </summary>
    static CCStatus Ok() { return CCStatus.CreateBuilder().SetStatus(1).Build(); }

    /// <summary>
    /// Reward and distance come from the arguments: Map(2, 500) gives reward 1000, distance 32 and
    /// bulleye enabled, which the login test checks on the second map.
    /// </summary>
    static CCMap Map(int id, int fee) { return CCMap.CreateBuilder().SetMapId(id).SetEntryFee(fee).SetReward(fee * 2).SetDistance(30 + id).SetBulleyeEnabled(id == 2).Build(); }

    [Fact]
    public void LoginResponseRoundTrips()
    {
        // ExpTotal 1L << 40 is beyond int range, so it tests the 64-bit field. RingCount stays
        // unset, and the test later expects HasRingCount to be false.
        var player = CCPlayer.CreateBuilder().SetUserId("u1").SetUserName("Robin").SetExpTotal(1L << 40).SetCoin(250).SetIsRobot(true).SetTasks("3#5").Build();
        // OnsaleType -1 checks that a negative value comes back unchanged.
        var bytes = CCLoginResponse.CreateBuilder().SetStatus(Ok()).SetOldUser(true).SetPlayer(player).SetCurrTimestamp(123456789012L)
            .SetOnsaleType(-1).AddMaps(Map(1, 100)).AddMaps(Map(2, 500)).Build().ToByteArray();

        var back = CCLoginResponse.ParseFrom(bytes);

        Assert.Equal(1, back.Status.Status);
        Assert.True(back.OldUser);
        Assert.Equal(123456789012L, back.CurrTimestamp);
        Assert.Equal(-1, back.OnsaleType);
        Assert.Equal("u1", back.Player.UserId);
        Assert.Equal("Robin", back.Player.UserName);
        Assert.Equal(1L << 40, back.Player.ExpTotal);
        Assert.Equal(250, back.Player.Coin);
        Assert.True(back.Player.IsRobot);
        Assert.Equal("3#5", back.Player.Tasks);
        Assert.False(back.Player.HasRingCount);
        Assert.Equal(2, back.MapsCount);
        // Repeated maps must come back in the order they were added.
        Assert.Equal(new[] { 1, 2 }, back.MapsList.Select(m => m.MapId));
        Assert.Equal(500, back.GetMaps(1).EntryFee);
        Assert.Equal(1000, back.GetMaps(1).Reward);
        Assert.Equal(32, back.GetMaps(1).Distance);
        Assert.True(back.GetMaps(1).BulleyeEnabled);
        // Serializing the parsed message again must give identical bytes, so parsing drops nothing
        // that was set.
        Assert.Equal(bytes, back.ToByteArray());
    }

    [Fact]
    public void UnsetScoreArraysReadAsZero()
    {
        // Only Status and IsFirst are set, so ScoreA and ScoreB are absent from the bytes.
        var match = CCMatchResponse.ParseFrom(CCMatchResponse.CreateBuilder().SetStatus(Ok()).SetIsFirst(true).Build().ToByteArray());

        Assert.False(match.HasScoreA || match.HasScoreB);
        // Reading an absent message field gives a default instance whose five ints are 0, not
        // null.
        foreach (var a in new[] { match.ScoreA, match.ScoreB })
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, new[] { a.Score1, a.Score2, a.Score3, a.Score4, a.Score5 });
    }

    [Fact]
    public void MissingRequiredFieldFailsToParse()
    {
        // BuildPartial skips the check that Build would make, so bytes can be written with Score5
        // left unset. ParseFrom must then reject those bytes.
        var bytes = CCScoreArray.CreateBuilder().SetScore1(1).SetScore2(2).SetScore3(3).SetScore4(4).BuildPartial().ToByteArray();

        Assert.Throws<InvalidProtocolBufferException>(() => CCScoreArray.ParseFrom(bytes));
    }

    [Fact]
    public void UnknownFieldIsSkipped()
    {
        // Field 99 (varint 5) and field 31 (bytes "hi") are not in CCMap.
        var unknown = new byte[] { 0x98, 0x06, 5, 0xFA, 0x01, 2, (byte)'h', (byte)'i' };
        // The extra fields come before the real CCMap bytes, so the parser has to skip them and
        // still read MapId and EntryFee.
        var map = CCMap.ParseFrom(unknown.Concat(Map(3, 70).ToByteArray()).ToArray());

        Assert.Equal(3, map.MapId);
        Assert.Equal(70, map.EntryFee);
        // The assertion requires that the skipped fields are not written back out.
        Assert.Equal(Map(3, 70).ToByteArray(), map.ToByteArray());
    }
}
