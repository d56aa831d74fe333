using System;
using System.IO;
using System.Text;
public static class Utils
{
	/// <summary>
	/// A 4-byte unsigned length comes first, followed by that many UTF-8 bytes.
	/// </summary>
	public static string ReadCustomString(this BinaryReader reader)
	{
		int length = (int)reader.ReadUInt32();
		byte[] bytes = reader.ReadBytes(length);
		return Encoding.UTF8.GetString(bytes);
	}
	public static void CopyToStream(Stream src, Stream dst, byte[] buffer, int numBytes)
	{
		while (numBytes > 0)
		{
			int numToRead = Math.Min(buffer.Length, numBytes);
			// Read can return fewer bytes than requested, so the loop runs until numBytes have
			// been copied. Zero means the source has ended first.
			int numRead = src.Read(buffer, 0, numToRead);
			if (numRead == 0)
			{
				throw new EndOfStreamException();
			}
			dst.Write(buffer, 0, numRead);
			numBytes -= numRead;
		}
	}
}
