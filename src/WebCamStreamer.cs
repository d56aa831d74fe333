/*
 * Wraps each webcam present when the streamer is built in a RemoteWebCamDevice and routes start
 * and stop requests to it by device name. The list is fixed at construction, so cameras attached
 * later are not seen.
 */
using System.Collections.Generic;
using UnityEngine;
public class WebCamStreamer
{
	List<RemoteWebCamDevice> devices = new List<RemoteWebCamDevice>();
	public WebCamStreamer()
	{
		foreach (WebCamDevice device in WebCamTexture.devices)
		{
			devices.Add(new RemoteWebCamDevice(device));
		}
	}
	public RemoteWebCamDevice[] Devices
	{
		// ToArray gives a new array each call, so callers cannot change the internal list.
		get { return devices.ToArray(); }
	}
	/// <summary>
	/// Returns the first device whose name matches, or null when none does.
	/// </summary>
	RemoteWebCamDevice GetDevice (string deviceName)
	{
		foreach(RemoteWebCamDevice device in devices)
		{
			if(device.name == deviceName)
			{
				return device;
			}
		}
		return null;
	}
	public bool StartStream(string deviceName, int width, int height, int fps )
	{
		RemoteWebCamDevice device = GetDevice(deviceName);
		// An unknown name starts nothing and reports false; StopStream ignores unknown names
		// silently.
		if(device == null)
		{
			return false;
		}
		device.StartStream( width, height, fps);
		return true;
	}
	public void StopStream(string deviceName)
	{
		RemoteWebCamDevice device = GetDevice(deviceName);
		if(device == null)
		{
			return;
		}
		device.StopStream();
	}
	/// <summary>
	/// Stops every wrapped device.
	/// </summary>
	public void OnDisconnect()
	{
		foreach(RemoteWebCamDevice device in devices)
		{
			device.StopStream();
		}
	}
}
