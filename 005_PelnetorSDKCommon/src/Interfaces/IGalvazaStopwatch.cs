namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// A simple interface to abstract over the System.Diagnostics.Stopwatch class.
/// It does not provide the full range of methods that the regular Stopwatch class provides, because we don't need them all.
/// </summary>
public interface IGalvazaStopwatch
{
	/// <summary>
	/// The abstraction lets tests stand in for real timing.
	/// </summary>
	void Start();

	void Stop();

	void Restart();

	long ElapsedTicks { get; }

	long ElapsedMilliseconds { get; }
}
