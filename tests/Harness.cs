using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace solbeNo.Tests
{
	/// <summary>
	/// Runs the program's own form as it joins itself: a storage card and a licence folder of its
	/// own for each form, private members reached by reflection, message boxes answered, and the
	/// stand-in services (guide server, gpsd fed from a track of tests/data) started once a run.
	/// </summary>
	static class Harness
	{
		public static readonly string Root = FindRoot();
		public static string Card, Config, Content;
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<string, int> gpsdPorts = new Dictionary<string, int>();
		static int serverPort;

		static string FindRoot()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
			return dir;
		}

		/// <summary>
		/// A new empty storage card and licence folder; the GPS reads the given track, or none.
		/// </summary>
		public static void NewDevice(string track = null)
		{
			string dir = Path.Combine(Path.GetTempPath(), "solbeno-test-" + Guid.NewGuid().ToString("N"));
			Card = Path.Combine(dir, "card");
			Config = Path.Combine(dir, "config");
			Directory.CreateDirectory(Card);
			Directory.CreateDirectory(Config);
			Environment.SetEnvironmentVariable("SOLBENO_STORAGE_CARD", Card);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Config);
			Environment.SetEnvironmentVariable("GPSD_PORT", track == null ? FreePort().ToString() : Gpsd(track).ToString());
			GuideServer();
		}

		/// <summary>
		/// The form shown, so that Mainform_Load has run
		/// </summary>
		public static Mainform Start()
		{
			Mainform form = new Mainform();
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// A first start on a new device: language, EULA Yes, then the start-up sync of timerSplash
		/// </summary>
		public static Mainform FirstStart(string language = "English", string track = null)
		{
			NewDevice(track);
			Mainform form = Start();
			Get<ComboBox>(form, "comboBoxSplashLanguageChoice").Text = language;
			Click(form, "pictureBoxSplashLanguageChoiceOK_Click");
			Click(form, "pictureBoxSplashFirstStartYes_Click");
			Click(form, "timerSplash_Tick");
			return form;
		}

		public static T Get<T>(object target, string name)
		{
			FieldInfo field = target.GetType().GetField(name, Members);
			if (field != null) return (T)field.GetValue(target);
			return (T)target.GetType().GetProperty(name, Members).GetValue(target, null);
		}

		public static void Set(object target, string name, object value)
		{
			target.GetType().GetField(name, Members).SetValue(target, value);
		}

		public static object Call(object target, string name, params object[] arguments)
		{
			try
			{
				return target.GetType().GetMethod(name, Members).Invoke(target, arguments);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Calls an event handler of the form as its control would
		/// </summary>
		public static void Click(Mainform form, string handler)
		{
			Call(form, handler, form, EventArgs.Empty);
			Application.DoEvents();
		}

		/// <summary>
		/// Pumps the form's messages until the condition holds, or fails after the time given
		/// </summary>
		public static void WaitFor(Func<bool> condition, int seconds = 20)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		public static string OnCard(string path)
		{
			return Path.Combine(Card, path.Replace('\\', '/'));
		}

		static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>
		/// Runs a shell command in the background until this test process ends
		/// </summary>
		static void Run(string command)
		{
			string watched = command + " & child=$!; while kill -0 " + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 1; done; kill $child";
			Process process = Process.Start(new ProcessStartInfo("bash", "-c '" + watched + "'") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			process.OutputDataReceived += (s, e) => { };
			process.ErrorDataReceived += (s, e) => { };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
		}

		/// <summary>
		/// The guide server stand-in on a free port, as the program's proxy for the whole run,
		/// serving a copy of its content that tests may change
		/// </summary>
		public static int GuideServer()
		{
			if (serverPort != 0) return serverPort;
			serverPort = FreePort();
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + serverPort);
			Content = Path.Combine(Path.GetTempPath(), "solbeno-content-" + serverPort);
			Process.Start("cp", "-r " + Path.Combine(Root, "stubs/guideserver/content") + " " + Content).WaitForExit();
			Run("python3 " + Path.Combine(Root, "stubs/guideserver/server.py") + " " + serverPort + " " + Content);
			WaitForPort(serverPort);
			return serverPort;
		}

		/// <summary>
		/// gpsd on a free port, reading a FIFO fed from the track tests/data/NAME.nmea
		/// </summary>
		public static int Gpsd(string track)
		{
			if (gpsdPorts.ContainsKey(track)) return gpsdPorts[track];
			int port = FreePort();
			string fifo = Path.Combine(Path.GetTempPath(), "solbeno-gps-" + port);
			Process.Start("mkfifo", "-m 666 " + fifo).WaitForExit();
			Run("gpsd -N -n -S " + port + " " + fifo);
			WaitForPort(port);
			Run(Path.Combine(Root, "stubs/gpsfeed.sh") + " " + Path.Combine(Root, "tests/data", track + ".nmea") + " > " + fifo);
			gpsdPorts[track] = port;
			return port;
		}

		static void WaitForPort(int port)
		{
			for (int i = 0; i < 100; i++)
			{
				try { new TcpClient("127.0.0.1", port).Close(); return; }
				catch (SocketException) { Thread.Sleep(100); }
			}
		}

		[DllImport("libc")] static extern int dup(int fd);
		[DllImport("libc")] static extern int dup2(int fd, int fd2);
		[DllImport("libc")] static extern int close(int fd);
		[DllImport("libc")] static extern int open(string path, int flags, int mode);

		/// <summary>
		/// What the native stand-ins write to standard error while the action runs
		/// </summary>
		public static string NativeStandardError(Action action)
		{
			string file = Path.GetTempFileName();
			int saved = dup(2);
			int redirected = open(file, 1 | 0x200, 0);
			dup2(redirected, 2);
			try { action(); }
			finally
			{
				dup2(saved, 2);
				close(redirected);
				close(saved);
			}
			return File.ReadAllText(file);
		}
	}

	/// <summary>
	/// Answers the message boxes the form shows, and keeps their texts
	/// </summary>
	class Dialogs : IDisposable
	{
		public readonly List<string> Texts = new List<string>();
		readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

		public Dialogs(DialogResult answer = DialogResult.OK)
		{
			timer.Interval = 100;
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (form is Mainform || !form.Modal) continue;
					Texts.Add(MessageText(form));
					form.DialogResult = answer;
				}
			};
			timer.Start();
		}

		static string MessageText(Form box)
		{
			foreach (FieldInfo field in box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
				if (field.FieldType == typeof(string) && field.Name.Contains("text")) return (string)field.GetValue(box);
			return box.Text;
		}

		public void Dispose()
		{
			timer.Stop();
		}
	}
}
