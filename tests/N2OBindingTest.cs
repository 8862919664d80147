using NUnit.Framework;
using UnityEngine;

/// <summary>
/// An N2O label binding reads a racer card's EZData context through its
/// list item, and follows a changed property when the card rebinds.
/// </summary>
[TestFixture]
public class N2OBindingTest
{
	[Test]
	public void LabelFollowsProfileCardContextOnRebind()
	{
		var card = new GameObject("ProfileCard");
		var item = card.AddComponent<N2OListItem>();
		var context = new NDataProfileShortContext();
		context.PlayerName = "Ann";
		item.it = context;
		var nameObject = new GameObject("Name");
		nameObject.transform.parent = card.transform;
		var label = nameObject.AddComponent<UILabel>();
		var binding = nameObject.AddComponent<N2OLabelBinding>();
		binding.obj = card;
		binding.Expression = "it.PlayerName";
		binding.Format = "Racer {0}";
		Engine.Frame(0.02f);
		Assert.AreEqual("Racer Ann", label.text);

		context.PlayerName = "Bob";
		card.UpdateN2OBindings();
		Assert.AreEqual("Racer Bob", label.text);

		Object.DestroyImmediate(card);
	}
}
