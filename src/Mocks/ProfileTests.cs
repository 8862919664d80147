/*
 * Defines a settings double derived from OfflineSettings, plus NUnit tests for two static
 * achievement helpers on Profile. The double records Persist calls in a flag and returns a default
 * Price when the base lookup gives null. The tests build THashSet<Achievement> inputs that differ
 * in Type, Value and Progress, and check which instances the helpers are expected to return.
 */
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using Profile = EVTELIX.Profile;
using NUnit.Framework;
using Thrift.Collections;

namespace Mocks
{
    public class MockSettings : OfflineSettings
    {
        /// <summary>
        /// Only Persist sets this to true, and nothing in this class resets it, so a test reads it
        /// after an action to see whether persisting was requested.
        /// </summary>
        public bool persistCalled;

        public MockSettings(Settings settings) : base(settings)
        {
            // Cars is copied here after the base constructor has run with the same settings.
            Cars = settings.Cars;
        }

        /// <summary>
        /// Replaces the base behaviour with a flag set, so calling Persist on this double only
        /// records that it happened.
        /// </summary>
        internal override void Persist()
        {
            persistCalled = true;
        }

        /// <summary>
        /// Falls back to a new default Price when the base lookup returns null, so callers of this
        /// double never receive null.
        /// </summary>
        public override Price GetPrice(int id)
        {
            var result = base.GetPrice(id);
            if (result != null)
            {
                return result;
            }

            return new Price();
        }
    }
}

[TestFixture]
public class ProfileTest
{
    [Test]
    public void EmptyAchievementsMergedCorrectly()
    {
        var achievements2 = new THashSet<Achievement>();
        achievements2.Add(new Achievement());

        // A null on either side is expected to return the other set, and two nulls are expected to
        // return null.
        Assert.That(Profile.MergeAchievements(null, achievements2), Is.EqualTo(achievements2));
        Assert.That(Profile.MergeAchievements(achievements2, null), Is.EqualTo(achievements2));
        Assert.That(Profile.MergeAchievements(null, null), Is.EqualTo(null));
    }

    [Test]
    public void AchievementsMergedCorrectly()
    {
        var ach11 = new Achievement { Type = AchievementType.CAR_EACH_CLASS_OF_PRO };
        var ach12 = new Achievement { Type = AchievementType.CAR_EACH_CLASS_OF_RACE, Value = 1 };
        var ach21 = new Achievement { Type = AchievementType.CAR_EACH_CLASS_OF_RACE, Value = 2 };
        // ach22 matches ach12 in Type and Value 1 but adds Progress 10. ach21 shares the Type but
        // has Value 2.
        var ach22 = new Achievement { Type = AchievementType.CAR_EACH_CLASS_OF_RACE, Value = 1, Progress = 10 };

        var achievements1 = new THashSet<Achievement>();
        achievements1.Add(ach11);
        achievements1.Add(ach12);

        var achievements2 = new THashSet<Achievement>();
        achievements2.Add(ach21);
        achievements2.Add(ach22);

        var merged = Profile.MergeAchievements(achievements1, achievements2);

        // Three are expected: ach11 from the first set, and ach21 and ach22 from the second. ach22
        // is expected to displace ach12, which has the same Type and Value.
        Assert.That(merged.Count, Is.EqualTo(3));
        Assert.True(merged.Contains(ach11));
        Assert.True(merged.Contains(ach21));
        Assert.True(merged.Contains(ach22));
    }

    [Test]
    public void CompletedAchievementsExtracted()
    {
        var ach11 = new Achievement { Type = AchievementType.CAR_EACH_CLASS_OF_PRO };
        var ach12 = new Achievement { Type = AchievementType.CAR_EACH_CLASS_OF_RACE, Progress = 10, MaxProgress = 10 };
        var ach13 = new Achievement { Type = AchievementType.CAR_EACH_CLASS_OF_STREET, Progress = 9, MaxProgress = 10 };

        var ach21 = new Achievement {Type = AchievementType.CAR_EACH_CLASS_OF_STREET, Value = 1, Progress = 9, MaxProgress = 10};
        // ach21 is 9/10 and ach22 is 10/10 for the same Type and Value, which is the
        // incomplete-then-complete case.
        var ach22 = new Achievement { Type = AchievementType.CAR_EACH_CLASS_OF_STREET, Value = 1, Progress = 10, MaxProgress = 10 };

        var achievements1 = new THashSet<Achievement>();
        achievements1.Add(ach13);
        achievements1.Add(ach11);
        achievements1.Add(ach21);

        var achievements2 = new THashSet<Achievement>();
        achievements2.Add(ach13);
        achievements2.Add(ach11);
        achievements2.Add(ach12);
        achievements2.Add(ach22);

        List<Achievement> merged = Profile.GetNewCompletedAchievements(achievements1, achievements2, true);

        // ach12 (10/10, only in the second set) and ach22 (completing ach21) are expected. ach13
        // stays 9/10 and ach11 has no progress, so neither is expected.
        Assert.That(merged.Count, Is.EqualTo(2));
        Assert.True(merged.Contains(ach12));
        Assert.True(merged.Contains(ach22));
    }
}
