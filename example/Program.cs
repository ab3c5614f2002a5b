// The start: plays Unity's part, and no more, for one scene of the game. It reads the saved game
// from PlayerPrefs.txt in the working directory, signs in as the game does at launch, loads the
// scene named by the first argument, runs a frame, then presses each further argument (a handler,
// a tab or option button by name, or Escape) and runs a frame, printing the screen each time.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	private static readonly Dictionary<string, Type[]> SCENES = new Dictionary<string, Type[]>
	{
		{ "Admiral", new[] { typeof(AdmiralStatisticsAntiAircraftsGuns), typeof(AdmiralStatisticsAntiShipGuns),
			typeof(AdmiralStatisticsMainGuns), typeof(AdmiralStatisticsDiveBombers), typeof(AdmiralStatisticsTorpedoBombers),
			typeof(AdmiralStatisticsInterceptors), typeof(AdmiralStatisticsTorpedoes), typeof(AdmiralStatisticsSkill),
			typeof(AdmiralStatisticsTeamPlay), typeof(AdmiralStatisticsPlayer), typeof(AdmiralStatisticsRank),
			typeof(AdmiralSceneLeaderboardsButtons), typeof(AdmiralSceneLeaderboardList) } },
		{ "Customize", new[] { typeof(CustomizeSceneController), typeof(CustomizeSpecificationButton),
			typeof(CustomizeSpecificationButton), typeof(CustomizeSpecificationButton), typeof(CustomizeSceneScroller),
			typeof(CustomizeBuyForeverButton), typeof(CustomizeSceneAlreadyPurchasedButton) } },
		{ "Chat", new[] { typeof(PhotonChatMenu), typeof(ChatNewGui) } },
	};

	public static int Main(string[] args)
	{
		if (args.Length == 0 || !SCENES.ContainsKey(args[0]))
		{
			Console.Error.WriteLine("usage: Example Admiral|Customize|Chat [button or Escape]...");
			return 2;
		}
		SocialBridge.Instance.FirstConnect();
		MySceneManager.InstantPushScene(Scenes.MAIN_MENU_SCENE);
		MySceneManager.PushScene(args[0]);
		List<Component> scene = Host.LoadScene(SCENES[args[0]]);
		// The Customize scene's tabs, as its scene file sets them.
		ShipCustomizationType type = ShipCustomizationType.Flags;
		foreach (CustomizeSpecificationButton button in scene.OfType<CustomizeSpecificationButton>())
		{
			Host.SetSerializedValue(button, "mSpecificationType", type);
			button.name = (type++).ToString();
		}
		Host.RunFrame();
		PrintScreen();
		foreach (string press in args.Skip(1))
		{
			Console.WriteLine("> " + press);
			if (press == "Escape")
			{
				Host.PressKey(KeyCode.Escape);
			}
			else if (!Press(press))
			{
				Console.WriteLine("No button " + press);
			}
			Host.RunFrame();
			PrintScreen();
		}
		return 0;
	}

	private static bool Press(string name)
	{
		foreach (Component component in Host.Objects.Where(obj => obj.name == name).SelectMany(Host.Components))
		{
			CustomizeSpecificationButton button = component as CustomizeSpecificationButton;
			if (button)
			{
				UnityEngine.Object.FindObjectOfType<CustomizeSceneController>().OnSpecificationTriggered(button);
				return true;
			}
			if (Host.Call(component, "OnTriggered"))
			{
				return true;
			}
		}
		return Host.Objects.SelectMany(Host.Components).Any(component => Host.Call(component, name));
	}

	private static void PrintScreen()
	{
		Console.WriteLine("== scene " + Host.SceneName);
		foreach (GameObject obj in Host.Objects)
		{
			Console.WriteLine(obj.name + (obj.activeSelf ? "" : " (hidden)"));
			foreach (Component component in Host.Components(obj))
			{
				if (component is Text text)
				{
					Console.WriteLine("    " + (text.text ?? "").TrimEnd().Replace("\n", "\n    "));
				}
				else if (component is Image image)
				{
					Console.WriteLine("    fill " + image.fillAmount + (image.sprite ? ", sprite " + image.sprite.name : ""));
				}
				else if (component is Button button)
				{
					Console.WriteLine(button.interactable ? "    button" : "    button, not interactable");
				}
			}
		}
	}
}
