// Stand-in for the Unity player: it does Unity's part for the scripts in src/ and no more. It reads
// one command a line from standard input (scene, set, click, pause, gui, platform, call; see
// README.md), prints what the scripts and stand-ins print, and after each command prints
// "<name>: <text>" for each InputField or Dropdown whose text the command changed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	// The objects of each MPSSample scene beside the one with MPSSample and txtMessage; names
	// beginning txt are InputFields, ddl Dropdowns.
	static readonly Dictionary<string, string[]> sampleScenes = new Dictionary<string, string[]>
	{
		["MainMenu"] = new string[0],
		["Customer"] = new[] { "txtCustomerID", "txtNickName", "ddlLevel" },
		["Chracter"] = new[] { "txtChracterID", "txtChracterName", "ddlLevel", "ddlClass" },
		["Chapter"] = new string[0],
		["Item"] = new[] { "txtItemID", "txtChracterID", "txtItemName", "ddlLevel", "ddlCount" },
		["Skill"] = new[] { "txtSkillID", "txtChracterID", "txtSkillName", "ddlLevel" },
		["Pay"] = new[] { "ddlChargeMoney", "ddlPointKind", "ddlPoint", "txtItemID", "ddlItemCount" },
	};

	// The loaded scene's scripts, and its fields with the text each showed after the last command.
	static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	static Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();

	static void Main()
	{
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1] : null;
			try {
				Run(words[0], arg);
			} catch (Exception e) {
				Report(e);
			}
			foreach (GameObject field in shown.Keys.ToList()) {
				if (shown[field] != Text(field)) {
					shown[field] = Text(field);
					Console.WriteLine(field.name + ": " + shown[field]);
				}
			}
		}
	}

	static void Run(string command, string arg)
	{
		switch (command) {
		case "":
			break;
		case "scene":
			if (arg != "Sample" && !sampleScenes.ContainsKey(arg)) {
				Console.WriteLine("no scene " + arg);
				return;
			}
			Application.LoadLevel(arg);
			LoadScene(arg);
			break;
		case "set":
			string[] nameAndText = arg.Split(' ', 2);
			GameObject target = GameObject.Find(nameAndText[0]);
			if (target == null || !shown.ContainsKey(target)) {
				Console.WriteLine("no field " + nameAndText[0]);
				return;
			}
			SetText(target, nameAndText.Length > 1 ? nameAndText[1] : "");
			break;
		case "click":
			MPSSample sample = scripts.OfType<MPSSample>().FirstOrDefault();
			MethodInfo handler = typeof(MPSSample).GetMethod("onClick_" + arg);
			if (sample == null || handler == null) {
				Console.WriteLine("no button onClick_" + arg);
				return;
			}
			Invoke(sample, handler);
			// A handler that called Application.LoadLevel has unloaded this scene's objects.
			if (GameObject.Find("txtMessage") == null) {
				LoadScene(Application.loadedLevelName);
			}
			break;
		case "pause":
			InvokeAll("OnApplicationPause", bool.Parse(arg));
			break;
		case "gui":
			GUILayout.pressedButton = arg;
			InvokeAll("OnGUI");
			GUILayout.pressedButton = null;
			break;
		case "platform":
			Application.platform = Enum.Parse<RuntimePlatform>(arg);
			break;
		case "call":
			string[] callWords = arg.Split(' ', 2);
			string[] classAndMethod = callWords[0].Split('.');
			string callArg = callWords.Length > 1 ? callWords[1] : null;
			MethodInfo method = classAndMethod.Length != 2 ? null : typeof(MPSSample).Assembly
				.GetType(classAndMethod[0])?.GetMethod(classAndMethod[1], BindingFlags.Public | BindingFlags.Static);
			if (method == null) {
				Console.WriteLine("no call " + arg);
				return;
			}
			object[] args = method.GetParameters()
				.Select(p => p.ParameterType == typeof(int) ? int.Parse(callArg) : (object)callArg).ToArray();
			method.Invoke(null, args);
			break;
		default:
			Console.WriteLine("unknown command " + command);
			break;
		}
	}

	// Makes the scene's objects, then runs Start of its scripts, as Unity does on a scene load.
	static void LoadScene(string name)
	{
		scripts = new List<MonoBehaviour>();
		shown = new Dictionary<GameObject, string>();
		if (name == "Sample") {
			scripts.Add(new GameObject("MoveSample").AddComponent<MoveSample>());
			scripts.Add(new GameObject("RotateSample").AddComponent<RotateSample>());
			scripts.Add(new GameObject("SampleInfo").AddComponent<SampleInfo>());
		} else {
			scripts.Add(new GameObject("MPSSample").AddComponent<MPSSample>());
			foreach (string field in sampleScenes[name].Prepend("txtMessage")) {
				GameObject fieldObject = new GameObject(field);
				if (field.StartsWith("txt")) {
					fieldObject.AddComponent<InputField>();
				} else {
					fieldObject.AddComponent<Dropdown>().captionText.text = "1";
				}
				shown[fieldObject] = Text(fieldObject);
			}
		}
		InvokeAll("Start");
		if (name == "Sample") {
			InvokeAll("OnGUI");
		}
	}

	static string Text(GameObject field)
	{
		InputField inputField = field.GetComponent<InputField>();
		return inputField != null ? inputField.text : field.GetComponent<Dropdown>().captionText.text;
	}

	static void SetText(GameObject field, string text)
	{
		InputField inputField = field.GetComponent<InputField>();
		if (inputField != null) {
			inputField.text = text;
		} else {
			field.GetComponent<Dropdown>().captionText.text = text;
		}
	}

	// Runs the method of that name on each script that has one; an exception is printed and the
	// others still run, as Unity logs it.
	static void InvokeAll(string methodName, params object[] args)
	{
		foreach (MonoBehaviour script in scripts.ToList()) {
			MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				Invoke(script, method, args);
			}
		}
	}

	static void Invoke(MonoBehaviour script, MethodInfo method, params object[] args)
	{
		try {
			method.Invoke(script, args);
		} catch (TargetInvocationException e) {
			Report(e);
		}
	}

	static void Report(Exception e)
	{
		if (e is TargetInvocationException invocation) {
			e = invocation.InnerException;
		}
		Console.WriteLine(e.GetType().Name + ": " + e.Message);
	}
}
