/*
 * Tests MovieRenderer's load and play commands against a MediaPlayerCtrl, with the test class
 * itself acting as the error handler that collects each reported ErrorInfo. The constructor resets
 * the engine and points the player at a fresh temporary folder holding small intro.mp4 and
 * intro.ogv files. It also adds the renderer and an executor to the same object. Each test sets
 * EngineHost.Platform before loading.
 */
using System.Collections.Generic;
using System.IO;
using solnerex.core;
using solnerex.core.commands;
using solnerex.core.errorInfo;
using solnerex.core.movie.renderers;
using UnityEngine;
using Xunit;

public class MovieTests : IHandleErrorInfo
{
	private readonly List<ErrorInfo> errors = new List<ErrorInfo>();
	private readonly MediaPlayerCtrl player;
	private readonly MovieRenderer movie;
	private readonly CommandExecutor executor;

	public MovieTests()
	{
		EngineHost.Reset();
		var go = new GameObject("movie");
		player = go.AddComponent<MediaPlayerCtrl>();
		player.folder = Directory.CreateTempSubdirectory().FullName;
		// No outro file is written, so loading "outro" is the failing case.
		File.WriteAllLines(Path.Combine(player.folder, "intro.mp4"), new[] { "1", "2", "3" });
		File.WriteAllLines(Path.Combine(player.folder, "intro.ogv"), new[] { "1" });
		movie = go.AddComponent<MovieRenderer>();
		executor = go.AddComponent<CommandExecutor>();
	}

	void IHandleErrorInfo.Handle(ErrorInfo info)
	{
		errors.Add(info);
	}

	/// <summary>
	/// Executes the command and waits until it reports Completed.
	/// </summary>
	private void run(Command command)
	{
		executor.Execute(command);
		Harness.Assert(() => command.Completed);
	}

	[Fact]
	public void MobileClipLoadsAndPlaysToItsEnd()
	{
		EngineHost.Platform = RuntimePlatform.Android;

		run(movie.GetLoadCommand("intro", this));
		Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.READY, player.GetCurrentState());
		run(movie.GetPlayCommand(false));

		Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.END, player.GetCurrentState());
		Assert.Empty(errors);

		// An error during playback ends it as well.
		run(movie.GetLoadCommand("intro", this));
		var replay = movie.GetPlayCommand(false);
		executor.Execute(replay);
		Harness.Assert(() => player.GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING);
		// The replacement clip is not in the folder, so loading it mid-playback produces the error
		// that must end the running play command.
		player.Load("outro.mp4");
		Harness.Assert(() => replay.Completed);
	}

	[Fact]
	public void MissingClipReportsItsCodeAndPlayDoesNothing()
	{
		EngineHost.Platform = RuntimePlatform.IPhonePlayer;

		run(movie.GetLoadCommand("outro", this));
		run(movie.GetPlayCommand(false));

		// The failed load reports a single error with code 3400000, and the later play leaves the
		// player in ERROR instead of starting.
		Assert.Equal(3400000, Assert.Single(errors).Code);
		Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.ERROR, player.GetCurrentState());
	}

	[Fact]
	public void DesktopLoadFinishes()
	{
		EngineHost.Platform = RuntimePlatform.WindowsPlayer;

		run(movie.GetLoadCommand("intro", this));

		Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.READY, player.GetCurrentState());
		Assert.Empty(errors);
	}
}
