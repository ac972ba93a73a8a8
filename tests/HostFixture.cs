using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Base of every test: a fresh world, fresh PlayerPrefs in a new temporary folder, a fixed seed.</summary>
public abstract class HostTest : IDisposable
{
	protected readonly string dataPath;

	protected HostTest()
	{
		dataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dataPath);
		Host.Reset(dataPath);
		AndroidActivity.Reset();
		UnityEngine.Random.InitState(7);
		Debug.quiet = true;
	}

	public void Dispose()
	{
		Host.Reset(dataPath);
		try { Directory.Delete(dataPath, true); } catch (IOException) { }
	}
}
