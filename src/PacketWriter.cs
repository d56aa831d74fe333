using UnityEngine;
using System;
using System.IO;
public class PacketWriter {
	BinaryWriter writer;
	MemoryStream packet;
	byte[] buffer = new byte[1024*128];
	RemoteMessage message;
	public PacketWriter() {
		packet = new MemoryStream();
		writer = new BinaryWriter(packet);
		message = RemoteMessage.Invalid;
	}
	/// <summary>
	/// This empties the body, so every message starts from zero bytes.
	/// </summary>
	public void BeginMessage(RemoteMessage message) {
		this.message = message;
		packet.Position = 0;
		packet.SetLength(0);
	}
	/// <summary>
	/// The frame is one message-type byte, then the body length as four bytes with the low byte
	/// first, then the body. For example, a 300-byte body gives the length bytes 2C 01 00 00.
	/// </summary>
	public void EndMessage(Stream stream) {
		stream.WriteByte((byte)message);
		uint length = (uint)packet.Length;
		stream.WriteByte((byte)((length >> 0) & 0xff));
		stream.WriteByte((byte)((length >> 8) & 0xff));
		stream.WriteByte((byte)((length >> 16) & 0xff));
		stream.WriteByte((byte)((length >> 24) & 0xff));
		// Rewinding makes the copy start at the first body byte.
		packet.Position = 0;
		Utils.CopyToStream(packet, stream, buffer, (int)packet.Length);
		message = RemoteMessage.Invalid;
	}
	public void Write(bool value) {
		writer.Write(value);
	}

	public void Write(Int32 value) {
		writer.Write(value);
	}

	public void Write(UInt32 value) {
		writer.Write(value);
	}

	public void Write(Int64 value) {
		writer.Write(value);
	}

	public void Write(UInt64 value) {
		writer.Write(value);
	}

	public void Write(float value) {
		writer.Write(value);
	}

	public void Write(double value) {
		writer.Write(value);
	}

	public void Write(byte[] value) {
		writer.Write(value);
	}

	/// <summary>
	/// The prefix is the UTF-8 byte count, not the character count, so "é" is sent with length 2.
	/// </summary>
	public void Write(string value) {
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(value);
		writer.Write((UInt32)bytes.Length);
		writer.Write(bytes);
	}
}
