// A caller's part: weigh the width, then pick a few turn points across it.
var wave = new AIWaveFunction();
wave.InitArray(0.0f, 1.0f, 0.25f);
wave.SetAvoidRange(0.0f, 0.2f, 0.5f);
wave.SetDesiredRange(0.4f, 0.8f, 0.5f);
for (int pick = 0; pick < 5; pick++)
{
	System.Console.WriteLine(wave.PickTurnPointAtRandom(0.0f, 1.0f));
}
