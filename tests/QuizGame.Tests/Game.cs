using System;
using System.Collections.Generic;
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

	/// <summary>
	/// Taps the item drawn with this text or picture name and runs the frames after it.
	/// </summary>
	public static void Tap(string text, int frames = 30)
	{
		Assert.True(Example.Tap(text), "nothing drawn as " + text);
		Frames(frames);
	}

	/// <summary>
	/// The free fragments on the puzzle page that spell the word, front first.
	/// </summary>
	public static List<string> FragmentsOf(string word)
	{
		string[] splits = Get<string[]>("lettersSplits");
		bool[] selected = Get<bool[]>("lettersSelected");
		List<string> free = new List<string>();
		for (int j = 0; j < splits.Length; j++)
		{
			if (!selected[j] && !string.IsNullOrEmpty(splits[j]))
				free.Add(splits[j]);
		}
		List<string> fragments = Plan(word, free);
		Assert.True(fragments != null, "no fragments spell " + word);
		return fragments;
	}

	static List<string> Plan(string rest, List<string> free)
	{
		if (rest.Length == 0)
			return new List<string>();
		foreach (string f in free.Distinct())
		{
			if (!rest.StartsWith(f, StringComparison.Ordinal))
				continue;
			List<string> left = new List<string>(free);
			left.Remove(f);
			List<string> tail = Plan(rest.Substring(f.Length), left);
			if (tail != null)
			{
				tail.Insert(0, f);
				return tail;
			}
		}
		return null;
	}

	/// <summary>
	/// Taps the fragments of up to this many words the puzzle on screen leaves open, running the
	/// frames given after each tap; gives the last word found.
	/// </summary>
	public static string SolveOpenWords(int words = 10, int frames = 30)
	{
		string[] answers = Get<string[]>("wordAnswerNoSpaces");
		string word = null;
		for (int i = 0; i < 10 && words > 0; i++)
		{
			if (!(bool)Call("IsAnswerUsed", i) || (bool)Call("IsAnswerAnswered", i))
				continue;
			foreach (string fragment in FragmentsOf(answers[i]))
			{
				Tap(fragment, frames);
			}
			Assert.True((bool)Call("IsAnswerAnswered", i), "not found: " + answers[i]);
			word = answers[i];
			words--;
		}
		return word;
	}

	/// <summary>
	/// The badge machine, opened from the front page, rolled once for each of this many tokens;
	/// gives the badges won in turn.
	/// </summary>
	public static List<QuizScript.Badges> RollTheBadgeMachine(int tokens)
	{
		PlayerDataStruct pd = QuizScript.PlayerData;
		pd.badgeTokens = tokens;
		QuizScript.PlayerData = pd;
		Tap("Computer_Security_Shield_64");
		List<QuizScript.Badges> won = new List<QuizScript.Badges>();
		for (; tokens > 0; tokens--)
		{
			// the token count sits on the roll bar
			Tap(tokens.ToString(), 90);
			won.Add(Get<QuizScript.Badges>("rewardbadge"));
		}
		return won;
	}

	public static void Frames(int n)
	{
		UnityHost.RunFrames(n);
	}
}
