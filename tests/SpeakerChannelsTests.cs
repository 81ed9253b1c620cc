/*
 * xUnit tests of SpeakerChannels covering construction defaults, deep Clone and copy construction,
 * equality and hashing, and access to Device and Feature through GenericFeature. They also cover
 * the ToString layout and round trips through both serializers. Each test builds its own sets, so
 * mutating one cannot affect another.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Contract.Audio.SpeakerChannelsLib;
using Contract.Common;
using Xunit;

public class SpeakerChannelsTests
{
    /// <summary>
    /// Each call returns a new set, so a later call serves as an untouched reference value.
    /// </summary>
    static SpeakerChannels Sample()
    {
        var set = new SpeakerChannels();
        set.SpeakerChannelList.Add(new SpeakerChannel { ID = "Left", Value = 1 });
        set.SpeakerChannelList.Add(new SpeakerChannel { ID = "Right", Value = 2 });
        return set;
    }

    [Fact]
    public void CreateSetCarriesFixedFeatureAndTakesChannels()
    {
        var set = new SpeakerChannels();
        Assert.Equal("SpeakerChannels", set.Feature.Name);
        Assert.Equal(Guid.Parse("E0E03D4B-D0ED-419D-9C51-3457926EE2DB"), set.Feature.Id);
        Assert.Empty(set.SpeakerChannelList);
        set.SpeakerChannelList.Add(new SpeakerChannel());
        // A channel built with defaults has an empty ID and a Value of zero.
        Assert.Equal("", set.SpeakerChannelList[0].ID);
        Assert.Equal(0u, set.SpeakerChannelList[0].Value);
    }

    [Fact]
    public void CloneIsDeepAndEqual()
    {
        var set = Sample();
        var clone = (SpeakerChannels)((ICloneable)set).Clone();
        Assert.Equal(set, clone);
        Assert.Equal(set.SpeakerChannelList[0], ((ICloneable)set.SpeakerChannelList[0]).Clone());
        // The clone's channel and Device change while the original keeps Value 1 and a null
        // Device, so no channel object is shared.
        clone.SpeakerChannelList[0].Value = 9;
        clone.Device = new Device();
        Assert.Equal(1u, set.SpeakerChannelList[0].Value);
        Assert.Null(set.Device);
    }

    [Fact]
    public void CopyConstructorSharesNothing()
    {
        var set = Sample();
        var copy = new SpeakerChannels(set);
        Assert.Equal(set, copy);
        Assert.Equal(set.SpeakerChannelList[1], new SpeakerChannel(set.SpeakerChannelList[1]));
        copy.SpeakerChannelList[0].ID = "Center";
        copy.SpeakerChannelList.Add(new SpeakerChannel());
        copy.Device = new Device();
        // A fresh Sample() is the expected value, so any edit to the copy that leaked back would
        // fail this check.
        Assert.Equal(Sample(), set);
    }

    [Fact]
    public void EqualityFollowsFeatureDeviceAndChannelsInOrder()
    {
        var set = Sample();
        Assert.Equal(set.GetHashCode(), Sample().GetHashCode());
        Assert.False(set.Equals(null));
        Assert.False(set.Equals("SpeakerChannels"));

        var other = Sample();
        // Only the letter case differs, which is enough to make the sets unequal.
        other.SpeakerChannelList[1].ID = "right";
        Assert.NotEqual(set, other);
        other = Sample();
        other.SpeakerChannelList[1].Value = 3;
        Assert.NotEqual(set, other);
        other = Sample();
        other.Feature.Name = "Other";
        Assert.NotEqual(set, other);
        other = Sample();
        // A Device on one side only breaks equality. Once both sides have one, they match in value
        // and hash, because any two Device instances are equal.
        other.Device = new Device();
        Assert.NotEqual(set, other);
        set.Device = new Device();
        Assert.Equal(set, other);
        Assert.Equal(set.GetHashCode(), other.GetHashCode());
    }

    [Fact]
    public void DeviceAndFeatureGoThroughGenericFeature()
    {
        var set = new SpeakerChannels();
        var device = new Device();
        set.Device = device;
        Assert.Same(device, set.GenericFeature.Device);
        // Assert.Same checks reference identity, so Feature must return GenericFeature's own
        // instance, not a copy.
        Assert.Same(set.GenericFeature.Feature, set.Feature);
    }

    [Fact]
    public void ToStringListsFeatureThenChannels()
    {
        var n = Environment.NewLine;
        // A Guid prints in lowercase by default, which is why the expected identifier is
        // lowercase.
        Assert.Equal("Name: SpeakerChannels" + n + "Id: e0e03d4b-d0ed-419d-9c51-3457926ee2db" + n +
            "Channels: ID: Left" + n + "Value: 1" + n + "ID: Right" + n + "Value: 2", Sample().ToString());
    }

    [Fact]
    public void DataContractRoundTripKeepsAllAndRequiresList()
    {
        var serializer = new DataContractSerializer(typeof(SpeakerChannels));
        var set = Sample();
        set.Device = new Device();
        var stream = new MemoryStream();
        serializer.WriteObject(stream, set);
        stream.Position = 0;
        Assert.Equal(set, serializer.ReadObject(stream));

        // This is an empty root element in the type's data-contract namespace with no channel
        // list. Reading it must throw, so the list member is required.
        var xml = "<SpeakerChannels xmlns=\"http://schemas.datacontract.org/2004/07/Contract.Audio.SpeakerChannelsLib\"/>";
        Assert.Throws<SerializationException>(() => serializer.ReadObject(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml))));
    }

    [Fact]
    public void XmlRoundTripLeavesOutGenericFeature()
    {
        var serializer = new XmlSerializer(typeof(SpeakerChannels));
        var writer = new StringWriter();
        serializer.Serialize(writer, Sample());
        // No GenericFeature element is written, yet the read-back set still equals Sample(), so
        // the feature values come back without it.
        Assert.DoesNotContain("GenericFeature", writer.ToString());
        var read = (SpeakerChannels)serializer.Deserialize(new StringReader(writer.ToString()));
        Assert.Equal(Sample(), read);
    }
}
