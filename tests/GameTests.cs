using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void NormalizeMapsToZeroOneAndBack ()
	{
		Assert.Equal (0.5f, GeneralFunctions.nomalizeValue (5, 0, 10));
		Assert.Equal (5f, GeneralFunctions.dnormalizeValue (0.5f, 0, 10));
	}
}
