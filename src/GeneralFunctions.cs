/*
 * Converts a value between a min-max range and a 0-to-1 scale, both ways.
 */
using UnityEngine;

public class GeneralFunctions : MonoBehaviour {

	
	public static float normalizeValue(float _currentValue,float _min,float _max)
	{
		// For 5 in 0 to 10 this gives 0.5.
		return (_currentValue - _min) / (_max - _min);
	}
	
	
	public static float denormalizeValue( float _currentValue, float _min, float _max )
	{
		return _currentValue * (_max - _min) + _min ;
	}

}
