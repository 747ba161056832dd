using UnityEngine;

public class AIWaveFunction
{
	// This class picks a location for the AI go through a turn, based on the enviornment

	//Some Constants
	const int ARRAY_SIZE = 64;
	const float BASIC_PROBABILTY = 1.0f;

	// The Potential Locations
	float[] m_probabilityArray=new float[ARRAY_SIZE];

	public AIWaveFunction()
	{
	}

	public void InitArray(float inside, float outside, float insideSkew)
	{
		//normalize the inside and outside to the points within the array
		int Inside = (int)(inside * ARRAY_SIZE);
		// Clamping keeps an input of 1.0 (64) on the last cell, 63.
		Inside = Mathf.Clamp(Inside, 0, ARRAY_SIZE-1);
		int Outside = (int)(outside * ARRAY_SIZE);
		Outside = Mathf.Clamp(Outside, 0, ARRAY_SIZE - 1);
		
		for (int ndx=Inside;ndx<=Outside;ndx++)
		{
			m_probabilityArray[ndx] = BASIC_PROBABILTY/10.0f;
		}

		//This gives a chance to sway toward one edge or the other
		if (insideSkew > 0)
		{
			// The skew scales with the range width. With 64 cells and a skew of 0.5, the edge cell
			// gets 32, against 0.1 for each other cell.
			m_probabilityArray[Inside] = BASIC_PROBABILTY * (insideSkew * (Outside - Inside+1));
		}
		else if (insideSkew < 0)
		{
			m_probabilityArray[Outside] = -BASIC_PROBABILTY * (insideSkew*(Outside-Inside+1));
		}
	}

	public void SetAvoidRange(float inside, float outside, float percentage)
	{
		//normalize the inside and outside to the points within the array
		int Inside = (int)(inside * ARRAY_SIZE);
		Inside = Mathf.Clamp(Inside, 0, ARRAY_SIZE-1);
		int Outside = (int)(outside * ARRAY_SIZE);
		Outside = Mathf.Clamp(Outside, 0, ARRAY_SIZE - 1);

		for (int ndx=Inside;ndx<=Outside;ndx++)
		{
			// A factor of 0 removes the cells from the draw, and 1 leaves them unchanged.
			m_probabilityArray[ndx] *= percentage;
		}
	}

	public void SetDesiredRange(float inside, float outside, float percentage)
	{
		int Inside = (int)(inside * ARRAY_SIZE);
		Inside = Mathf.Clamp(Inside, 0, ARRAY_SIZE-1);
		int Outside = (int)(outside * ARRAY_SIZE);
		Outside = Mathf.Clamp(Outside, 0, ARRAY_SIZE - 1);

		float takeAway = 0;

		for (int ndx = 0; ndx < ARRAY_SIZE; ndx++)
		{
			if (ndx < Inside || ndx > Outside)
			{
				float taken = m_probabilityArray[ndx] * percentage;
				takeAway += taken;
				m_probabilityArray[ndx] -=taken;
			}
		}

		// Now give what was taken to the selection
		int inRange = Outside - Inside+1;
		// Spreads the removed weight evenly over the range, so the total weight stays the same.
		float Improvement = takeAway / inRange;
		for (int ndx=Inside;ndx<=Outside;ndx++)
		{
			m_probabilityArray[ndx] += Improvement;
		}
	}

	public float PickTurnPointAtRandom(float inside, float outside)
	{
		//normalize the inside and outside to the points within the array
		int Inside = (int)(inside * ARRAY_SIZE);
		Inside = Mathf.Clamp(Inside, 0, ARRAY_SIZE-1);
		int Outside = (int)(outside * ARRAY_SIZE);
		Outside = Mathf.Clamp(Outside, 0, ARRAY_SIZE - 1);

		float totalprobability = 0;
		
		for (int ndx = Inside; ndx <= Outside; ndx++)
		{
			totalprobability += m_probabilityArray[ndx];
		}

		float pick= Random.value * totalprobability;
		float acc = 0;
		float finalvalue=outside;
		for (int ndx = Inside; ndx <= Outside; ndx++)
		{
			acc += m_probabilityArray[ndx];
			// Strict comparison means zero-weight cells are never chosen. If every weight is zero,
			// nothing is chosen and the result falls back to outside.
			if (acc>pick)
			{
				// Returns the centre of the chosen cell as a fraction of the width: cell 0 gives
				// 1/128 ≈ 0.008, cell 63 gives 127/128 ≈ 0.992.
				finalvalue = (ndx*2.0f+1.0f) / (ARRAY_SIZE*2.0f);
				break;
			}
		}
		// A cell centre can lie just past the requested fractions, so it is pulled back inside
		// them.
		finalvalue = Mathf.Clamp(finalvalue, inside, outside);
		
		return finalvalue;
	}

}
