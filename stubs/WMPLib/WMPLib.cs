// Stand-in for WMPLib, the COM library of Windows Media Player, which is not on this host.
// It plays nothing: it keeps the URL, the volume and the play state, and writes one line to
// standard error on play so that a run shows the sound.
using System;

namespace WMPLib
{
	public interface WindowsMediaPlayer
	{
		IWMPSettings settings { get; }
		IWMPControls controls { get; }
		string URL { get; set; }
		void close();
	}

	public interface IWMPSettings
	{
		int volume { get; set; }
	}

	public interface IWMPControls
	{
		void play();
		void stop();
	}

	public class WindowsMediaPlayerClass : WindowsMediaPlayer, IWMPSettings, IWMPControls
	{
		public IWMPSettings settings { get { return this; } }
		public IWMPControls controls { get { return this; } }
		public string URL { get; set; }
		public int volume { get; set; } = 50;
		public bool Playing { get; private set; }

		public void play()
		{
			Playing = true;
			Console.Error.WriteLine("WMP play " + URL + " volume " + volume);
		}

		public void stop() { Playing = false; }

		public void close() { Playing = false; URL = null; }
	}
}
