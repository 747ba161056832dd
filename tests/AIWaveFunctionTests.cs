using System.Linq;
using Xunit;

public class AIWaveFunctionTests
{
	const int Draws = 200;

	// Picks over the whole width.
	static float[] Picks(AIWaveFunction wave)
	{
		return Enumerable.Range(0, Draws).Select(_ => wave.PickTurnPointAtRandom(0.0f, 1.0f)).ToArray();
	}

	// Over the whole width the skewed edge cell weighs 32 against 6.3 for all the others.
	[Theory]
	[InlineData(0.5f, 1.0f / 128)]
	[InlineData(-0.5f, 127.0f / 128)]
	public void InitArraySkewMakesItsEdgeCellTheMostPicked(float skew, float edgeCentre)
	{
		var wave = new AIWaveFunction();
		wave.InitArray(0.0f, 1.0f, skew);
		Assert.True(Picks(wave).Count(pick => pick == edgeCentre) > Draws / 2);
	}

	// 0.49 falls in cell 31, so every cell below the middle is cleared.
	[Fact]
	public void SetAvoidRangeWithFactorZeroLeavesNoPickThere()
	{
		var wave = new AIWaveFunction();
		wave.InitArray(0.0f, 1.0f, 0.0f);
		wave.SetAvoidRange(0.0f, 0.49f, 0.0f);
		Assert.All(Picks(wave), pick => Assert.True(pick > 0.5f));
	}

	// The desired range, cells 32 to 47, starts with no weight of its own.
	[Fact]
	public void SetDesiredRangeWithShareOneMovesEveryPickIntoIt()
	{
		var wave = new AIWaveFunction();
		wave.InitArray(0.0f, 0.49f, 0.0f);
		wave.SetDesiredRange(0.5f, 0.74f, 1.0f);
		Assert.All(Picks(wave), pick => Assert.InRange(pick, 0.5f, 0.75f));
	}

	[Fact]
	public void PickTurnPointAtRandomGivesTheCentreOfTheLoneWeightedCell()
	{
		var wave = new AIWaveFunction();
		wave.InitArray(0.5f, 0.5f, 0.0f);
		Assert.All(Picks(wave), pick => Assert.Equal(65.0f / 128, pick));
	}

	[Fact]
	public void PickTurnPointAtRandomWithNoWeightFallsBackToOutside()
	{
		Assert.Equal(0.7f, new AIWaveFunction().PickTurnPointAtRandom(0.2f, 0.7f));
	}

	// The only cell, 19, has its centre at 0.3047, past the asked 0.3.
	[Fact]
	public void PickTurnPointAtRandomClampsTheCentreIntoTheAskedRange()
	{
		var wave = new AIWaveFunction();
		wave.InitArray(0.0f, 1.0f, 0.0f);
		Assert.Equal(0.3f, wave.PickTurnPointAtRandom(0.3f, 0.3f));
	}
}
