using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LibraryTests
{
	[Fact]
	public void PacketWriterFramesTypeLengthAndBody()
	{
		var writer = new PacketWriter();
		var frame = new MemoryStream();
		writer.BeginMessage(RemoteMessage.Invalid);
		writer.Write(new byte[300]);
		writer.EndMessage(frame);
		Assert.Equal(new byte[] { 0, 0x2C, 0x01, 0, 0 }, frame.ToArray().Take(5));
		Assert.Equal(305, frame.Length);

		frame.SetLength(0);
		writer.BeginMessage(RemoteMessage.Invalid);
		writer.Write("é");
		writer.EndMessage(frame);
		Assert.Equal(new byte[] { 0, 6, 0, 0, 0, 2, 0, 0, 0 }, frame.ToArray().Take(9));
		frame.Position = 5;
		Assert.Equal("é", new BinaryReader(frame).ReadCustomString());
		Assert.Equal(frame.Length, frame.Position);
		Assert.Throws<EndOfStreamException>(() => Utils.CopyToStream(new MemoryStream(new byte[3]), frame, new byte[8], 5));
	}

	[Fact]
	public void WebCamStreamerStartsAndStopsItsCameras()
	{
		WebCamTexture.devices = new[] { new WebCamDevice("front"), new WebCamDevice("back") };
		var streamer = new WebCamStreamer();
		Assert.Equal(new[] { "front", "back" }, streamer.Devices.Select(d => d.name));
		Assert.True(streamer.StartStream("back", 640, 480, 30));
		WebCamTexture back = streamer.Devices[1].texture;
		Assert.True(back.isPlaying);
		Assert.Equal((640, 480, 30f), (back.requestedWidth, back.requestedHeight, back.requestedFPS));
		Assert.False(streamer.StartStream("side", 640, 480, 30));
		streamer.StopStream("back");
		Assert.False(back.isPlaying);
		streamer.StartStream("front", 320, 240, 15);
		streamer.OnDisconnect();
		Assert.False(streamer.Devices[0].texture.isPlaying);
	}
}
