using System.Collections.Generic;
using System.IO;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>Network messages through the Thrift stand-in's binary and compact protocols.</summary>
[TestFixture]
public class ThriftProtocolTests
{
    static byte[] WriteBinary(TBase message)
    {
        // The transport gets no input stream, only this output stream; ToArray returns what was
        // written.
        var stream = new MemoryStream();
        message.Write(new TBinaryProtocol(new TStreamTransport(null, stream)));
        return stream.ToArray();
    }

    static T ReadBinary<T>(byte[] bytes) where T : TBase, new()
    {
        var message = new T();
        // Reading needs no output stream.
        message.Read(new TBinaryProtocol(new TStreamTransport(new MemoryStream(bytes), null)));
        return message;
    }

    [Test]
    public void BinaryProtocolRoundTripsRequestAndResponse()
    {
        var request = new CareerRaceStartRequest { PlayerCarId = 42, ProfileVersion = 7, PlayerCarsVersion = 9 };
        byte[] requestBytes = WriteBinary(request);
        // Field 1, i64 42; field 2, i32 7; field 3, i64 9; stop; all big-endian.
        Assert.That(requestBytes, Is.EqualTo(new byte[] {
            10, 0, 1, 0, 0, 0, 0, 0, 0, 0, 42,
            8, 0, 2, 0, 0, 0, 7,
            10, 0, 3, 0, 0, 0, 0, 0, 0, 0, 9,
            0 }));
        // Is.EqualTo compares the structs by Equals, so every field must survive the round trip.
        Assert.That(ReadBinary<CareerRaceStartRequest>(requestBytes), Is.EqualTo(request));

        var car = new PlayerCar { Id = 5, Name = "Rocket", EngineBlown = true, ActiveUpgrades =
            new Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, int>> {
                { UpgradeCategory.ENGINE, new Dictionary<UpgradeUnit, int> { { UpgradeUnit.UNIT_2, 11 } } } } };
        var response = new CareerRaceStartResponse {
            RestrictionError = new RestrictionError { ErrorCode = RestrictionErrorCode.INVALID_CAR_POWER, Restrictions = new List<int> { 100, 250 } },
            PlayerCars = new PlayerCars { Version = 3, Items = new List<PlayerCar> { car } },
            RepairCost = 150 };
        var back = ReadBinary<CareerRaceStartResponse>(WriteBinary(response));
        Assert.That(back, Is.EqualTo(response));
        // The nested map of maps is also checked by key, down to the single upgrade value.
        Assert.That(back.PlayerCars.Items[0].ActiveUpgrades[UpgradeCategory.ENGINE][UpgradeUnit.UNIT_2], Is.EqualTo(11));
    }

    [Test]
    public void CompactProtocolReadsStruct()
    {
        byte[] bytes = {
            0x15, 0x02,                    // field 1 (delta 1), i32: zigzag 2 = 1
            0x19, 0x28, 1, (byte)'a', 1, (byte)'b', // field 2 (delta 1), list of 2 binaries
            0x58, 3, (byte)'A', (byte)'c', (byte)'e', // field 7 (delta 5), binary "Ace"
            0x31,                          // field 10 (delta 3), bool true in the header
            0x00 };                        // stop
        var parameter = new TickerParameter();
        // Field ids absent from the bytes, 3 to 6, 8 and 9, are passed over by the deltas and stay
        // unset.
        parameter.Read(new TCompactProtocol(new TStreamTransport(new MemoryStream(bytes), null)));

        Assert.That(parameter._id, Is.EqualTo(TickerParameterId.TEAM_NAME));
        Assert.That(parameter.Value_string_list, Is.EqualTo(new[] { "a", "b" }));
        Assert.That(parameter.Value_string, Is.EqualTo("Ace"));
        Assert.That(parameter.Value_bool, Is.True);
    }
}
