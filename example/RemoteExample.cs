// The example of the webcam-streaming and message-framing library: `remote NAME...` takes the
// names as the stand-in cameras and runs the library's own calls on them.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class RemoteExample
{
	public static void Run(string[] names)
	{
		if (names.Length == 0)
		{
			Console.WriteLine("Usage: remote NAME...");
			return;
		}
		// The names become the camera list before the streamer is made.
		WebCamTexture.devices = names.Select(n => new WebCamDevice(n)).ToArray();
		var streamer = new WebCamStreamer();
		Console.WriteLine("Devices: " + string.Join(", ", streamer.Devices.Select(d => d.name)));
		// The first name is streamed at 640 by 480 and 30 fps.
		bool started = streamer.StartStream(names[0], 640, 480, 30);
		WebCamTexture camera = streamer.Devices[0].texture;
		Console.WriteLine("StartStream(" + names[0] + ", 640, 480, 30): " + started + "; playing " + camera.isPlaying + ", " + camera.requestedWidth + " x " + camera.requestedHeight + ", " + camera.requestedFPS + " fps");
		Console.WriteLine("StartStream(no such camera): " + streamer.StartStream("no such camera", 640, 480, 30));
		streamer.StopStream(names[0]);
		Console.WriteLine("StopStream(" + names[0] + "): playing " + camera.isPlaying);
		streamer.OnDisconnect();
		Console.WriteLine("OnDisconnect: playing " + string.Join(", ", streamer.Devices.Select(d => d.name + " " + (d.texture?.isPlaying ?? false))));

		var writer = new PacketWriter();
		var frame = new MemoryStream();
		// Invalid is the only RemoteMessage value there is.
		writer.BeginMessage(RemoteMessage.Invalid);
		foreach (string name in names)
		{
			writer.Write(name);
		}
		writer.Write(names.Length);
		writer.EndMessage(frame);
		Console.WriteLine("Frame: " + BitConverter.ToString(frame.ToArray()).Replace('-', ' '));
		// The stream is rewound so the frame can be read back from its start.
		frame.Position = 0;
		var reader = new BinaryReader(frame);
		// The frame is read back as a one-byte type, then a four-byte little-endian body length.
		Console.WriteLine("Read: type " + reader.ReadByte() + ", body " + reader.ReadUInt32() + " bytes");
		foreach (string name in names)
		{
			Console.WriteLine("  " + reader.ReadCustomString());
		}
		// The name count was written last.
		Console.WriteLine("  " + reader.ReadInt32());
	}
}
