using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Runs the player, built beside the tests, on a command script and returns what it printed.</summary>
static class Player
{
	public const string Activity = "com.unity3d.player.UnityPlayer.currentActivity";
	public const string Context = Activity + ".getApplicationContext";
	public const string DataSend = "java: com.sylelin.jp.mpssdk.MPSDataSend.";
	public const string WebCommunity = "java: com.sylelin.jp.mpssdk.WELNERIOWebCommunity.OpenActivityUnity(" + Activity + ", ";

	public static string Play(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "example.dll")) {
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			StandardOutputEncoding = Encoding.UTF8,
		};
		using Process player = Process.Start(start);
		// Closing the input makes the player's ReadLine return null, which ends its loop; without
		// it, ReadToEnd would wait forever.
		player.StandardInput.Write(string.Join("\n", commands) + "\n");
		player.StandardInput.Close();
		string output = player.StandardOutput.ReadToEnd();
		player.WaitForExit();
		return output;
	}

	/// <summary>The SDK's MPSDataSend.method was called once, with that JSON.</summary>
	public static void SentOnce(string output, string method, string json)
	{
		Assert.Contains(DataSend + method + "(" + json + ")\n", output);
		// Counting only the prefix up to the parenthesis also catches a second call that carries
		// different JSON.
		Assert.Equal(1, Count(output, DataSend + method + "("));
	}

	public static int Count(string output, string text)
	{
		// Escaping makes the text match literally, so its parentheses, dots and braces are not
		// read as regex syntax.
		return Regex.Matches(output, Regex.Escape(text)).Count;
	}
}
