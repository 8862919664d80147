/*
 * NUnit tests for EngineBlowRandomizer. GetEngineBlowProbability takes two values and a
 * durability, and IsEngineBlown rolls against such a probability. The randomizer is seeded with 0,
 * so its sequence of rolls is fixed. Probability tests pin exact outputs. Roll tests pin the exact
 * sequence produced from seed 0 and also check that the outcomes spread over many calls.
 */
using EVTELIX;
using NUnit.Framework;
using UnityEngine;

[TestFixture]
public class EngineBlowRandomizerTest
{
  [Test]
  public void EngineBlowProbabilityCalculatedCorrectly()
  {
    EngineBlowRandomizer r = new EngineBlowRandomizer(0);
    int MAX_DURABILITY_VALUE = (int)EVTELIX.Network.Thrift.Model.network_commonConstants.FIXED_FLOAT_PRECISION * 100;
    // A first argument at or below the second gives 0, and 101 against 100 is still 0. Above that
    // the result grows with the square of the excess: 105 gives 625, 110 gives 2500 (four times
    // that), 120 gives 10000.
    Assert.That(r.GetEngineBlowProbability(100, 100, MAX_DURABILITY_VALUE), Is.EqualTo(0));
    Assert.That(r.GetEngineBlowProbability(10, 100, MAX_DURABILITY_VALUE), Is.EqualTo(0));
    Assert.That(r.GetEngineBlowProbability(101, 100, MAX_DURABILITY_VALUE), Is.EqualTo(0));
    Assert.That(r.GetEngineBlowProbability(110, 100, MAX_DURABILITY_VALUE), Is.EqualTo(2500));
    Assert.That(r.GetEngineBlowProbability(120, 100, MAX_DURABILITY_VALUE), Is.EqualTo(10000));
    Assert.That(r.GetEngineBlowProbability(105, 100, MAX_DURABILITY_VALUE), Is.EqualTo(625));
  }

  [Test]
  public void ProbabilityIsInfluencedByDurability()
  {
    EngineBlowRandomizer r = new EngineBlowRandomizer(0);
    // At 110 against 100, halving durability from 100000 to 50000 doubles the result to 5000.
    // Durability 100 gives 1000 times it, 2500000.
    Assert.That(r.GetEngineBlowProbability(110, 100, 50000), Is.EqualTo(5000));
    Assert.That(r.GetEngineBlowProbability(110, 100, 100), Is.EqualTo(2500000));
    Assert.That(r.GetEngineBlowProbability(110, 100, 100000), Is.EqualTo(2500));
  }

  [Test]
  public void RandomizationIsPredictable()
  {
    EngineBlowRandomizer randomizer = new EngineBlowRandomizer(0);
    // The expected values hold only for this call order from seed 0; adding, removing or
    // reordering a call shifts every later result.
    Assert.False(randomizer.IsEngineBlown(0));
    Assert.True(randomizer.IsEngineBlown(10000));
    Assert.True(randomizer.IsEngineBlown(5000));
    Assert.False(randomizer.IsEngineBlown(5000));
    Assert.False(randomizer.IsEngineBlown(5000));
    Assert.False(randomizer.IsEngineBlown(5000));
    Assert.False(randomizer.IsEngineBlown(5000));
    Assert.True(randomizer.IsEngineBlown(5000));
    Assert.True(randomizer.IsEngineBlown(5000));
    Assert.True(randomizer.IsEngineBlown(10000000));
  }    
  
  [Test]
  public void RandomizationIsDistributed()
  {
    EngineBlowRandomizer randomizer = new EngineBlowRandomizer(0);
    int trueCount = 0;   
    for (int i=0; i<1000; i++)
    {
      if (randomizer.IsEngineBlown(5000))
        trueCount++;
    }
    // With 5000 the blown share over 1000 rolls must stay within 0.1 of one half.
    Assert.That(Mathf.Abs((trueCount / 1000.0f) - 0.5f), Is.LessThan(0.1f));
  }    
}
