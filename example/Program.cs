/*
 * Builds a two-channel speaker set and prints it, then compares a clone with the original. It then
 * writes the set with DataContractSerializer and XmlSerializer and prints each copy read back.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Contract.Audio.SpeakerChannelsLib;

var set = new SpeakerChannels();
set.SpeakerChannelList.Add(new SpeakerChannel { ID = "FrontLeft", Value = 1 });
set.SpeakerChannelList.Add(new SpeakerChannel { ID = "FrontRight", Value = 2 });
Console.WriteLine(set);

var clone = set.Clone();
Console.WriteLine("Clone equals set: " + clone.Equals(set));

var dataContract = new DataContractSerializer(typeof(SpeakerChannels));
var stream = new MemoryStream();
dataContract.WriteObject(stream, set);
// WriteObject leaves the stream at its end, so reading without rewinding would find no data.
stream.Position = 0;
Console.WriteLine("DataContractSerializer read back:" + Environment.NewLine + dataContract.ReadObject(stream));

var xml = new XmlSerializer(typeof(SpeakerChannels));
var writer = new StringWriter();
xml.Serialize(writer, set);
Console.WriteLine("XmlSerializer read back:" + Environment.NewLine + xml.Deserialize(new StringReader(writer.ToString())));
