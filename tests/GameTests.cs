/*
 * Runs the built game as a separate process for each test, feeds it commands on standard input and
 * checks the exact lines it prints. Every run starts a fresh scene, so no state carries between
 * tests, and the url argument becomes Application.absoluteURL. Assertions match literal text
 * including newline order, so changing any log format in the stubs breaks them.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Xunit;

public class GameTests
{
	// Starts the built program on the page's URL, sends it the commands and returns what it printed.
	static string Run(string commands, string url = "")
	{
		// An empty url leaves only "Game.dll" as the argument, so the player gets no args and uses
		// an empty URL.
		var p = Process.Start(new ProcessStartInfo("dotnet", "Game.dll " + url)
			{ WorkingDirectory = AppContext.BaseDirectory, RedirectStandardInput = true, RedirectStandardOutput = true });
		p.StandardInput.Write(commands);
		// Closing input makes the player's ReadLine return null, ending its loop so the process
		// exits and ReadToEnd can finish.
		p.StandardInput.Close();
		return p.StandardOutput.ReadToEnd();
	}

	/// <summary>
	/// Frames(2) gives "frame\nframe\n".
	/// </summary>
	static string Frames(int n) => string.Concat(Enumerable.Repeat("frame\n", n));

	/// <summary>
	/// Red omits the alpha and Draw omits the last width and height, so each test appends its own,
	/// e.g. Draw + "782 600".
	/// </summary>
	const string Red = "Soldier color RGBA(1.000, 0.000, 0.000, ", Draw = "DrawTexture blackScreen2 0 0 800 600\nDrawTexture blackScreen 0 0 ";

	[Fact]
	public void MenuButtonTurnsRedUnderTheMouseAndWhiteAfter()
	{
		Assert.Contains("Play color RGBA(1.000, 0.000, 0.000, 1.000)\nPlay color RGBA(1.000, 1.000, 1.000, 1.000)\n",
			Run("Play OnMouseEnter\nPlay OnMouseExit\n"));
	}

	[Fact]
	public void MenuButtonsLoadTheirTargetOrQuit()
	{
		var handlers = new[] { "LoadMainMenu", "LoadMainMenuZOMBIE", "LoadMain", "Load1", "androidgamesmultiplayer" };
		// Each handler goes to Play and then to Quit, which is why a Quit line follows every
		// target.
		Assert.Contains("LoadLevel MainMenu\nQuit\nLoadLevel ZM_MainMenu\nQuit\nLoadLevel Main\nQuit\nLoadLevel 1\nQuit\n"
			+ "OpenURL https://www.facebook.com/ExampleStudioPage/\nQuit\n",
			Run(string.Concat(handlers.Select(h => $"Play OnMouseUp{h}\nQuit OnMouseUp{h}\n"))));
	}

	[Fact]
	public void SiteLockLoadsTheGameOnlyOnThePortal()
	{
		// StartsWith checks that the site-lock action is the very first line printed, before any
		// command runs.
		Assert.StartsWith("LoadLevel 1\n", Run("", "http://www.games-portal.example/game"));
		Assert.StartsWith("OpenURL http://www.games-portal.example/links/battle-swat.php?game\n", Run("", "http://mirror.example/"));
	}

	[Fact]
	public void RegionPickerConnectsAndShowsTheLobby()
	{
		Assert.Contains("ConnectToRegion jp 2.0\nconected\nServerDialog active False\nLobby active True\n", Run("Servers jp\nframe\n"));
	}

	[Fact]
	public void DisconnectGoesBackToTheRegionPicker()
	{
		var output = Run("Servers eu\nframe\nServerChose chooseserverondisconect\nframe\n");
		// If the sequence is missing, IndexOf gives -1 and Substring throws, which also fails the
		// test.
		var back = output.IndexOf("Disconnect\nLobby active False\nServerDialog active True\n");
		Assert.DoesNotContain("Lobby active True", output.Substring(back));
	}

	[Fact]
	public void SpawnProtectionFlashesOnHitAndFades()
	{
		Assert.Contains($"{Red}0.000)\n{Red}0.300)\n{Draw}800 600\n{Red}0.000)\n", Run("Soldier GetHit\n" + Frames(2)));
	}

	[Fact]
	public void PortalApiObjectIsLoadedOnceAndFoundAfter()
	{
		// The warning must appear exactly once across both calls, so the second call must find the
		// object loaded by the first.
		Assert.Single(Run("garter I\ngarter I\n").Split('\n'), l => l.StartsWith("gardera_api is not available"));
	}

	[Fact]
	public void AdCallAsksThePage()
	{
		Assert.Contains("ExternalEval midrollSurprise ()\n", Run("garter I\nGardeRa_api callAd\n"));
	}

	[Fact]
	public void SoundManagerMutesAndPausesTheGame()
	{
		var output = Run("garter I\nGardeRa_api soundManager 0\nGardeRa_api soundManager 1\nGardeRa_api soundManager 2\n"
			+ "Soldier GetHit\nframe\nGardeRa_api soundManager 7\nframe\n");
		Assert.Contains("AudioListener pause True\n__sound manager: muted__\nAudioListener pause False\n", output);
		Assert.Contains($"{Red}1.000)\n", output);
		Assert.Contains($"unpaused__\n{Red}0.300)\n", output);
	}

	[Fact]
	public void PortalLockSendsOtherHostsToThePortal()
	{
		const string commands = "garter I\nGardeRa_api protection\n", portal = "OpenURL http://www.dorvarix.com/en";
		Assert.DoesNotContain(portal, Run(commands, "http://games.dorvarix.com/play"));
		Assert.Contains(portal, Run(commands, "http://games.mirror.example/play"));
		Assert.DoesNotContain(portal, Run(commands));
	}

	[Fact]
	public void LogoSlidesAwayThenLoadsTheMenu()
	{
		var output = Run(Frames(80));
		Assert.Contains(Draw + "782 600\n", output);
		Assert.DoesNotContain("LoadLevel MainMenu", output);
		// Eighty frames leave the slide unfinished, while 89 frames followed by a click reach the
		// menu load.
		output = Run(Frames(89) + "frame click\n");
		Assert.Contains("LoadLevel MainMenu", output);
		Assert.Single(output.Split('\n'), l => l == "OpenURL http://www.publisher.example/links/paintball-wars.php");
	}

	[Fact]
	public void LinkButtonsOpenTheirPages()
	{
		Assert.Contains("openWindow http://www.games-portal.example/links/battle-swat-vs-mercenary.php?more\n"
			+ "openWindow https://play.google.com/store/apps/developer?id=StudioTwo\nopenWindow https://www.facebook.com/StudioTwoPage/\n",
			Run("Links OpenQuanerio\nLinks OpenPlayStoreSELLANEX\nLinks OpenAppFacebookSydebexGames\n"));
	}
}
