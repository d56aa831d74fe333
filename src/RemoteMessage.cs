public enum RemoteMessage {
	/// <summary>
	/// This is the only value; the example frames its message with it.
	/// </summary>
	Invalid
}
