using System.IO;
using EVTELIX.Client.Thrift.Model;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

/// <summary>
/// While the server announces a holiday, the player's quest is drawn from the holiday's
/// node config (as many nodes as the holiday's points), each found node counts once, and the last
/// one pays the award, after which no node shows.
/// </summary>
public class HolidayQuestTest : StartedGame
{
	string resources;

	[TearDown]
	public void RestoreResources()
	{
		// Puts back the resources path, which the test points at a temporary folder.
		Engine.ResourcesPath = resources;
	}

	[Test]
	public void QuestFromTheNodeConfigPaysOnTheLastNode()
	{
		resources = Engine.ResourcesPath;
		// The new Guid gives each run its own empty folder, so no node config left by an earlier
		// run can be read.
		Engine.ResourcesPath = Path.Combine(Path.GetTempPath(), "holiday-" + System.Guid.NewGuid());
		Directory.CreateDirectory(Path.Combine(Engine.ResourcesPath, "Holiday"));
		var pool = new HolidayQuestNodes { Nodes = new THashSet<string> { "garage-lamp", "map-tower", "shop-door", "crew-car", "bank-sign" } };
		// The pool is written with Thrift's compact protocol as the holiday's node config file.
		using (var file = File.Create(Path.Combine(Engine.ResourcesPath, "Holiday", "CONFIG-NODES.bytes")))
			pool.Write(new TCompactProtocol(new TStreamTransport(file, file)));

		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var now = Settings.CurrentServerTimestamp;
		// The holiday started a minute ago and runs an hour; PointsLimit 3 draws 3 of the pool's 5
		// nodes.
		Settings.Config.SpecialAppearanceConfig = new SpecialAppearanceConfig { StartDate = now - 60, EndDate = now + 3600, PointsLimit = 3 };
		var holidays = DependencyInjector.Resolve<HolidayManager>();
		Assert.IsInstanceOf<OfflineHolidayManager>(holidays);
		holidays.Init();

		Assert.AreEqual(3, holidays.TotalNodes);
		var quest = Settings.Profile.HolidayQuests.Quest[holidays.CurrentHoliday.Value].Nodes;
		Assert.IsTrue(pool.Nodes.IsSupersetOf(quest));
		foreach (var node in pool.Nodes)
			Assert.AreEqual(quest.Contains(node), holidays.CanShowNode(node), node);

		int gold = Settings.Profile.PremiumFunds;
		string progress = null;
		Price award = null;
		foreach (var node in quest)
		{
			holidays.OnNodeClicked(node, (found, total) => progress = found + "/" + total, reward => award = reward, null);
			// The same node is clicked twice, so the found count must not rise on a repeat.
			holidays.OnNodeClicked(node, (found, total) => progress = found + "/" + total, reward => award = reward, null);
			// Once the last node has paid the award, progress is no longer checked.
			if (award == null)
				StringAssert.StartsWith(holidays.FinishedNodes + "/3", progress);
		}
		Assert.AreEqual(3, holidays.FinishedNodes);
		Assert.IsNotNull(award);
		Assert.AreEqual(gold + award.PremiumAmount, Settings.Profile.PremiumFunds);
		Assert.Greater(award.PremiumAmount, 0);
		foreach (var node in quest)
			Assert.IsFalse(holidays.CanShowNode(node));
	}
}
