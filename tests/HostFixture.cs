using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Base of every test: a fresh launch (no objects, the game's statics as at start-up), fresh
/// PlayerPrefs in a new temporary folder, a fixed seed.</summary>
public abstract class HostTest : IDisposable
{
	protected readonly string dataPath;

	// The game's static fields as the process first saw them, before any test ran.
	static readonly List<(FieldInfo field, object value)> statics = typeof(gamelogic_engine).Assembly.GetTypes()
		.Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, Copy(f.GetValue(null))))
		.ToList();

	static object Copy(object v) => v switch
	{
		Array a => a.Clone(),
		IList l when v.GetType().IsGenericType => Activator.CreateInstance(v.GetType(), l),
		_ => v,
	};

	protected HostTest()
	{
		dataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dataPath);
		Relaunch();
		AndroidActivity.Reset();
		UnityEngine.Random.InitState(7);
		Debug.quiet = true;
	}

	/// <summary>The app quits and starts again on the same device: PlayerPrefs and files stay.</summary>
	protected void Relaunch()
	{
		Host.Reset(dataPath);
		foreach (var (field, value) in statics) field.SetValue(null, Copy(value));
	}

	public void Dispose()
	{
		Relaunch();
		try { Directory.Delete(dataPath, true); } catch (IOException) { }
	}
}
