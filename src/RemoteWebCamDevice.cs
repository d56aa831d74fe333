using UnityEngine;

public class RemoteWebCamDevice {
	public string name;
	public WebCamTexture texture;
	public RemoteWebCamDevice(WebCamDevice device) {
		name = device.name;
	}
	/// <summary>
	/// Opens the device by its name at the size and rate asked for, and plays it.
	/// </summary>
	public void StartStream(int width, int height, int fps) {
		texture = new WebCamTexture(name, width, height, fps);
		texture.Play();
	}
	/// <summary>
	/// Does nothing when the stream was never started.
	/// </summary>
	public void StopStream() {
		if(texture == null) {
			return;
		}
		texture.Stop();
	}
}
