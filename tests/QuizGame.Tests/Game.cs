using System;
using System.IO;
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
}
