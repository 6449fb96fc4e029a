/*
 * Runs the built player and compares its output for the static calls the game makes itself, the
 * iOS bridge, the platform check on native logging, and the tween sample scene's Start and OnGUI.
 */
using System.Linq;
using System.Reflection;
using Xunit;
using static Player;

/// <summary>The game's own calls, the iOS bridge and the tween sample scene.</summary>
public class HostTests
{
	[Fact]
	public void EventPagesOpenTheCommunityActivity()
	{
		string output = Play("call MpsPluginInterface.MPSEventPageClick", "call MpsPluginInterface.MPSEventPageAuto");
		Assert.Equal(WebCommunity + """{"TargetPage":"EventClick"})""" + "\n" + WebCommunity + """{"TargetPage":"EventAuto"})""" + "\n", output);
	}

	[Fact]
	public void EachIosCallReachesItsOwnEntryPointWithItsArgument()
	{
		// Takes every public static method of MpsiOSNativePlugin by reflection, so a method added
		// there is covered without changing the test.
		MethodInfo[] calls = typeof(MpsiOSNativePlugin).GetMethods(BindingFlags.Public | BindingFlags.Static);
		// The argument depends on the first parameter's type: none for no parameters, "7" for an
		// int, otherwise a JSON text naming the method. For a method Foo taking a string that
		// gives {"From":"Foo"}. The player's call command parses the text as int only for int
		// parameters.
		string[] arguments = calls.Select(call => call.GetParameters().Length == 0 ? ""
			: call.GetParameters()[0].ParameterType == typeof(int) ? "7" : $$"""{"From":"{{call.Name}}"}""").ToArray();
		// Trim removes the trailing space that an empty argument would leave on the command.
		string output = Play(calls.Select((call, i) => ("call MpsiOSNativePlugin." + call.Name + " " + arguments[i]).Trim()).ToArray());
		Assert.Equal(string.Concat(calls.Select((call, i) => "ios: " + call.Name + "_iOS(" + arguments[i] + ")\n")), output);
	}

	[Fact]
	public void NativeLogReachesSendLogOnlyOnAnIPhonePlayer()
	{
		// The first NativeLog runs on the default Android platform and must print nothing. Only
		// the call after switching to IPhonePlayer is expected to reach SendLog.
		string output = Play("call UnityToiOS.NativeLog hello", "platform IPhonePlayer", "call UnityToiOS.NativeLog hello");
		Assert.Equal("ios: SendLog(hello)\n", output);
	}

	[Fact]
	public void MoveSampleStartsItsTween()
	{
		Assert.Contains("iTween.MoveBy(MoveSample, delay=0.1, easeType=easeInOutExpo, loopType=pingPong, x=2)\n", Play("scene Sample"));
	}

	[Fact]
	public void RotateSampleStartsItsTween()
	{
		Assert.Contains("iTween.RotateBy(RotateSample, delay=0.4, easeType=easeInOutBack, loopType=pingPong, x=0.25)\n", Play("scene Sample"));
	}

	[Fact]
	public void SampleInfoDrawsItsLabelsAndOpensTheLinkWhenPressed()
	{
		// Loading Sample runs OnGUI once and the three gui commands run it three more times, so
		// each label and the button print four times. Only the last pass presses the button's own
		// text, so OpenURL appears once, right after it.
		string output = Play("scene Sample", "gui", "gui Other", "gui http://itween.pixelplacement.com");
		Assert.Equal(4, Count(output, "GUI label: iTween can spin, shake, punch, move, handle audio, fade color and transparency \n"));
		Assert.Equal(4, Count(output, "GUI label: iTween works with C#, JavaScript and Boo."));
		Assert.Equal(4, Count(output, "GUI button: http://itween.pixelplacement.com\n"));
		Assert.Equal(1, Count(output, "OpenURL"));
		Assert.EndsWith("GUI button: http://itween.pixelplacement.com\nOpenURL: http://itween.pixelplacement.com\n", output);
	}
}
