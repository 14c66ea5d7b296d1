using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Every test drives the one static game, so they run in one collection, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helper: builds the scene as the example does and reaches QuizScript's private statics.
/// </summary>
public static class Game
{
	const BindingFlags All = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public static object Call(string method, params object[] args)
	{
		foreach (MethodInfo m in typeof(QuizScript).GetMethods(All))
		{
			if (m.Name == method && m.GetParameters().Length == args.Length)
			{
				try
				{
					return m.Invoke(m.IsStatic ? null : Script, args);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		throw new MissingMethodException(method);
	}

	public static T Get<T>(string field)
	{
		return (T)typeof(QuizScript).GetField(field, All).GetValue(Script);
	}

	public static void Set(string field, object value)
	{
		typeof(QuizScript).GetField(field, All).SetValue(Script, value);
	}

	public static QuizScript Script;

	/// <summary>
	/// A fresh start on a new, empty player-prefs file (or the given one): the scene is built as
	/// the example builds it, and every static of the game is set back to its first value.
	/// </summary>
	public static void Start(string prefsFile = null)
	{
		if (prefsFile == null)
		{
			prefsFile = Path.Combine(Path.GetTempPath(), "quiztest-" + Guid.NewGuid().ToString("N") + ".txt");
		}
		PlayerPrefs.FilePath = prefsFile;
		// a restart of the app: every static field of the game back to its default, then its initialiser
		// and the service stand-ins back to their first state; the engine has its own reset
		foreach (Type type in typeof(QuizScript).Assembly.GetTypes().Concat(typeof(Prime31.PlayGameServices).Assembly.GetTypes()))
		{
			if (type.ContainsGenericParameters || type.IsEnum || type.Namespace == "UnityEngine")
				continue;
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
			// Invoke on a type initializer does nothing once the type is set up, so its code is called directly
			if (type.TypeInitializer != null)
				unsafe { ((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())(); }
		}
		Script = Example.BuildScene();
	}

	/// <summary>
	/// A returning player: a fresh start with every step of the tutorial done, run on to the
	/// front page.
	/// </summary>
	public static void StartPastTutorial(string prefsFile = null)
	{
		Start(prefsFile);
		Frames(1);
		for (int flag = 0; flag <= 16; flag++)
		{
			Call("SetTutorialFlag", flag);
		}
		Frames(300);
	}

	/// <summary>
	/// Today's daily, a generated one (day 346, from the date of 2026-12-13), opened by taps from
	/// the front page, past its question about reminders.
	/// </summary>
	public static void OpenTodaysDaily()
	{
		QuizScript.todaysDailyPuzzle = 346;
		foreach (string text in new[] { "NO", "Daily Puzzle", QuizLanguage.localisedTextArray[QuizScript.GetDailyTextId(346), 0] })
		{
			Assert.True(Example.Tap(text), "nothing drawn as " + text);
			Frames(30);
		}
	}

	public static void Frames(int n)
	{
		UnityHost.RunFrames(n);
	}
}
