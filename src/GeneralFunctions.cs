using UnityEngine;

public class GeneralFunctions : MonoBehaviour {

	
	public static float nomalizeValue(float _currentValue,float _min,float _max)
	{
		// Example: 5 in 0..10 gives 0.5; equal min and max divides by zero.
		float newValue = (_currentValue - _min) / (_max - _min);
		return newValue;
	}
	
	
	public static float dnormalizeValue( float _currentValue, float _min, float _max )
	{
		float newValue = _currentValue * (_max - _min) + _min ;
		return newValue  ;
	}

}
